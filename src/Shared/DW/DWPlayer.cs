using ObmeRa.Shared.PbtA;

namespace ObmeRa.Shared.DW
{
    /// <summary>
    /// Character sheet for one Dungeon World player: the class and the six stat bonuses.
    /// </summary>
    public class DWPlayer : VikingPlayer, IPbtAPlayer
    {
        public DWClasses Class { get; set; }

        //Bonificadores
        public int Strength { get; set; }
        public int Dexterity { get; set; }
        public int Constitution { get; set; }
        public int Intelligence { get; set; }
        public int Wisdom { get; set; }
        public int Charisma { get; set; }

        public string CharacterName { get; set; } = "";
        public string PhysicialDescription { get; set; } = "";

        //Puntos Experiencia
        public bool PX1 { get; set; } = false;
        public bool PX2 { get; set; } = false;
        public bool PX3 { get; set; } = false;
        public bool PX4 { get; set; } = false;
        public bool PX5 { get; set; } = false;

        public bool Points6 { get; set; } = false;
        public bool Points7 { get; set; } = false;
        public bool Points8 { get; set; } = false;

        /// <summary>
        /// Starts a blank sheet with a placeholder name and description.
        /// </summary>
        public override void Init()
        {
            this.CharacterName = "Nombre Apellido";
            this.PhysicialDescription = "Sexo, edad, apariencia, comportamiento";
        }

        public void Init(DWClasses prof)
        {
            Init();
            this.Class = prof;
        }

        /// <summary>
        /// A DWStats, or a Roll through its Stat, gives that stat's bonus. A marker that names no
        /// single stat, or any other type, gives 0.
        /// </summary>
        public int getBonus<T>(T stat)
        {
            var dwStat = stat switch
            {
                Roll roll => roll.Stat,
                DWStats s => s,
                _ => DWStats.DW_None
            };
            return dwStat switch
            {
                DWStats.DW_STR => Strength,
                DWStats.DW_DEX => Dexterity,
                DWStats.DW_CON => Constitution,
                DWStats.DW_INT => Intelligence,
                DWStats.DW_WIS => Wisdom,
                DWStats.DW_CHA => Charisma,
                _ => 0
            };
        }

        /// <summary>
        /// Overwrites this sheet with the values of another. A null argument or one of another
        /// IPbtAPlayer type falls back to a fresh DWPlayer, as UrbanShadowPlayer does.
        /// </summary>
        public void CopyAllValuesFrom(IPbtAPlayer other)
        {
            DWPlayer _player = other as DWPlayer ?? new DWPlayer();

            this.Class = _player.Class;
            this.CharacterName = _player.CharacterName;
            this.PhysicialDescription = _player.PhysicialDescription;

            this.Strength = _player.Strength;
            this.Dexterity = _player.Dexterity;
            this.Constitution = _player.Constitution;
            this.Intelligence = _player.Intelligence;
            this.Wisdom = _player.Wisdom;
            this.Charisma = _player.Charisma;

            this.PX1 = _player.PX1;
            this.PX2 = _player.PX2;
            this.PX3 = _player.PX3;
            this.PX4 = _player.PX4;
            this.PX5 = _player.PX5;

            this.Points6 = _player.Points6;
            this.Points7 = _player.Points7;
            this.Points8 = _player.Points8;
        }
    }
}
