/*
 * Holds a fixed list of Dungeon World moves and finds one by its ID. Each move is paired with the
 * stat its roll uses. A shared static instance lets callers reach the list without building their
 * own, and DWMovement.HasRoll reads that stat to tell rolled moves from moves played without a
 * roll.
 */
using System.Collections.Generic;

namespace ObmeRa.Shared.DW
{
    /// <summary>
    /// The catalogue of Dungeon World basic and special moves, with an entry for DW_Damage.
    /// </summary>
    public class DWMovementsService
    {
        /// <summary>
        /// This is a plain public static field, so assigning a new instance changes what every
        /// later lookup through DWMovsReference returns.
        /// </summary>
        public static DWMovementsService DWMovsReference = new DWMovementsService();

        /// <summary>
        /// DW_CHOSE (Desafiar el peligro) and DW_PlusZero (Último aliento) are not among the six
        /// stats that getBonus maps, so both give a bonus of 0. HasRoll still counts them as
        /// rolled, because only DW_None and DW_NotSet mean no roll. Each of the 19 entries has a
        /// different ID.
        /// </summary>
        public List<DWMovement> AllMovements { get; set; } = new List<DWMovement>()
        {
            new DWMovement() { ID = DWMovementIDs.DW_HackAndSlash, Tittle = "Sajar y rajar", Roll = new Roll() { Stat = DWStats.DW_STR } },
            new DWMovement() { ID = DWMovementIDs.DW_Volley, Tittle = "Disparar", Roll = new Roll() { Stat = DWStats.DW_DEX } },
            new DWMovement() { ID = DWMovementIDs.DW_DefyDanger, Tittle = "Desafiar el peligro", Roll = new Roll() { Stat = DWStats.DW_CHOSE } },
            new DWMovement() { ID = DWMovementIDs.DW_Defend, Tittle = "Defender", Roll = new Roll() { Stat = DWStats.DW_CON } },
            new DWMovement() { ID = DWMovementIDs.DW_SpoutLore, Tittle = "Saber popular", Roll = new Roll() { Stat = DWStats.DW_INT } },
            new DWMovement() { ID = DWMovementIDs.DW_DiscernRealities, Tittle = "Discernir la realidad", Roll = new Roll() { Stat = DWStats.DW_WIS } },
            new DWMovement() { ID = DWMovementIDs.DW_Parley, Tittle = "Negociar", Roll = new Roll() { Stat = DWStats.DW_CHA } },
            new DWMovement() { ID = DWMovementIDs.DW_LastBreath, Tittle = "Último aliento", Roll = new Roll() { Stat = DWStats.DW_PlusZero } },
            new DWMovement() { ID = DWMovementIDs.DW_Encumbrance, Tittle = "Carga", Roll = new Roll() { Stat = DWStats.DW_None } },
            new DWMovement() { ID = DWMovementIDs.DW_MakeCamp, Tittle = "Acampar", Roll = new Roll() { Stat = DWStats.DW_None } },
            new DWMovement() { ID = DWMovementIDs.DW_TakeWatch, Tittle = "Montar guardia", Roll = new Roll() { Stat = DWStats.DW_WIS } },
            new DWMovement() { ID = DWMovementIDs.DW_PerilousJourney, Tittle = "Emprender un viaje peligroso", Roll = new Roll() { Stat = DWStats.DW_WIS } },
            new DWMovement() { ID = DWMovementIDs.DW_LevelUp, Tittle = "Subir de nivel", Roll = new Roll() { Stat = DWStats.DW_None } },
            new DWMovement() { ID = DWMovementIDs.DW_EndOfSession, Tittle = "Fin de sesión", Roll = new Roll() { Stat = DWStats.DW_None } },
            new DWMovement() { ID = DWMovementIDs.DW_Carouse, Tittle = "Juerga", Roll = new Roll() { Stat = DWStats.DW_CHA } },
            new DWMovement() { ID = DWMovementIDs.DW_Supply, Tittle = "Abastecerse", Roll = new Roll() { Stat = DWStats.DW_CHA } },
            new DWMovement() { ID = DWMovementIDs.DW_Recover, Tittle = "Recuperarse", Roll = new Roll() { Stat = DWStats.DW_None } },
            new DWMovement() { ID = DWMovementIDs.DW_Recruit, Tittle = "Reclutar", Roll = new Roll() { Stat = DWStats.DW_CHA } },
            new DWMovement() { ID = DWMovementIDs.DW_Damage, Tittle = "Daño", Roll = new Roll() { Stat = DWStats.DW_None } }
        };

        public DWMovement GetMovement(DWMovementIDs id)
        {
            // List.Find returns the first entry with a matching ID, or null when there is none, so
            // callers must check before reading Roll.
            return AllMovements.Find(x => x.ID == id);
        }
    }
}
