/*
 * Holds one character sheet for a PbtA game: eight numeric bonuses with their check flags, wound,
 * corruption and experience boxes, weapons, lists of movement IDs, advance lists, debts and
 * free-text definitions. SetArquetype fills most of the sheet from an archetype. It queries the
 * MovementsService catalogue for movement IDs and writes fixed starting bonuses, equipment text,
 * advances, definitions and debts. Both Init overloads set CharacterName before calling it, so the
 * debts it creates carry that name, and the CharacterName setter keeps debts in step with later
 * renames. Bonuses are read through the getBonus overloads and changed through StatPlusOne,
 * StatMinusOne or SetBonus. Serialize writes the public properties as JSON, and LoadFromJson reads
 * them into a temporary instance and pulls them in through CopyAllValuesFrom.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using ObmeRa.Shared.PbtA;

namespace ObmeRa.Shared.UrbanShadows
{
    /// <summary>
    /// Inherits VikingPlayer, whose Init it overrides, and implements IPbtAPlayer. System.Text.Json
    /// writes and reads only public properties by default, so everything below that should survive
    /// Serialize/LoadFromJson is a public property, while the private Movements field never goes
    /// into the JSON.
    /// </summary>
    public class UrbanShadowPlayer : VikingPlayer, IPbtAPlayer
    {
        /// <summary>
        /// Catalogue that SetArquetype filters to build the movement ID lists. It is private and
        /// not a property, so Serialize leaves it out, and CopyAllValuesFrom does not replace it.
        /// </summary>
        private MovementsService Movements;
        /// <summary>
        /// Set by SetArquetype and by CopyAllValuesFrom. Assigning it directly changes only this
        /// value: bonuses, advances, movements and debts stay as they were until SetArquetype runs.
        /// </summary>
        public AvailableArchetypes Archetype { get; set; }

        //Characteristics
        public int Blood { get; set; }
        public int Heart { get; set; }
        public int Mind { get; set; }
        public int Soul { get; set; }

        /// <summary>
        /// Mortality, Night, Power and Veil, like Blood, Heart, Mind and Soul above, are signed
        /// bonuses. SetArquetype starts each of them between -1 and +1. StatPlusOne and
        /// StatMinusOne keep a value inside -3..+3, but SetBonus, CopyAllValuesFrom and direct
        /// assignment do not clamp, so a value outside that range is possible.
        /// </summary>
        public int Mortality { get; set; }
        public int Night { get; set; }
        public int Power { get; set; }
        public int Veil { get; set; }

        /// <summary>
        /// One check flag for each of the last four bonuses. They are plain state: only Init() sets
        /// one of them (isPowerCheck), and CopyAllValuesFrom copies all four.
        /// </summary>
        public bool isMortalityCheck { get; set; } = false;
        public bool isNightCheck { get; set; } = false;
        public bool isPowerCheck { get; set; } = false;
        public bool isVeilCheck { get; set; } = false;

        //Equipment
        public string Looks { get; set; } = "";
        public string Behaviour { get; set; } = "";
        /// <summary>
        /// Starting equipment as one free-text string. SetArquetype overwrites it for every
        /// archetype except NotSet and All, so any earlier text is lost when the archetype is set.
        /// </summary>
        public string Equipe { get; set; } = "";

        /// <summary>
        /// Weapons whose labels come from LabelIDs. Init() appends two sample weapons without
        /// clearing the list, and CopyAllValuesFrom empties it before refilling it from the other
        /// player.
        /// </summary>
        public List<Weapon> Weapons { get; set; } = new List<Weapon>();
        /// <summary>
        /// Plain integer with no bounds here. CopyAllValuesFrom copies it and nothing else in this
        /// class reads or changes it.
        /// </summary>
        public int Armor { get; set; } = 0;

        //WoundCheckboxes
        public bool IsDestrozadoChecked { get; set; } = false;
        /// <summary>
        /// These four wound flags are independent booleans. Nothing in this class derives one from
        /// another; they change only through assignment or CopyAllValuesFrom.
        /// </summary>
        public bool IsDescorazonadoCheck { get; set; } = false;
        public bool IsDeshechoChecked { get; set; } = false;
        public bool IsQuebradoChecked { get; set; } = false;
 

        //Corruption
        public bool IsCorruption1Checked { get; set; } = false;
        /// <summary>
        /// Five corruption boxes, each set on its own. No code here links them to
        /// CorruptionAdvancements or CorruptionMovements.
        /// </summary>
        public bool IsCorruption2Checked { get; set; } = false;
        public bool IsCorruption3Checked { get; set; } = false;
        public bool IsCorruption4Checked { get; set; } = false;
        public bool IsCorruption5Checked { get; set; } = false;

        //Lesiones
        public bool DamageLow { get; set; } = false;
        public string DamageLowText { get; set; } = "";
        /// <summary>
        /// The damage tiers differ in shape: the low tier has one box, and the hard and critical
        /// tiers have two boxes each. Each tier has a single text field, shared by its boxes.
        /// </summary>
        public bool DamageHard1Check { get; set; } = false;
        public bool DamageHard2Check { get; set; } = false;
        public string DamageHardText { get; set; } = "";
        public bool DamageCritic1Check { get; set; } = false;
        public bool DamageCritic2Check { get; set; } = false;
        public string DamageCriticText { get; set; } = "";

        //Puntos Experiencia
        public bool PX1 { get; set; } = false;
        public bool PX2 { get; set; } = false;
        public bool PX3 { get; set; } = false;
        public bool PX4 { get; set; } = false;
        public bool PX5 { get; set; } = false;

        /// <summary>
        /// PX1..PX5 and Points6..Points8 form eight separate booleans with no counter behind them.
        /// Any total has to be counted from the flags by the caller.
        /// </summary>
        public bool Points6 { get; set; } = false;
        public bool Points7 { get; set; } = false;
        public bool Points8 { get; set; } = false;

        //Movements
        public List<MovementIDs> BasicMovements { get; set; } = new List<MovementIDs>();
        /// <summary>
        /// Every movement list stores MovementIDs, not movement objects. SetArquetype rebuilds
        /// BasicMovements, FactionMovements, DebtMovements, ArchetypeMovements and
        /// DramaticMovements from the catalogue. AdvancedBasicMovements and CorruptionMovements are
        /// never filled by SetArquetype, only by outside assignment or CopyAllValuesFrom.
        /// </summary>
        public List<MovementIDs> AdvancedBasicMovements { get; set; } = new List<MovementIDs>();
        public List<MovementIDs> FactionMovements { get; set; } = new List<MovementIDs>();
        public List<MovementIDs> DebtMovements { get; set; } = new List<MovementIDs>();
        public List<MovementIDs> ArchetypeMovements { get; set; } = new List<MovementIDs>();
        public List<MovementIDs> CorruptionMovements { get; set; } = new List<MovementIDs>();
        public List<MovementIDs> DramaticMovements { get; set; } = new List<MovementIDs>();

        //Avances
        public List<Advance> NormalAdvances { get; set; } = new List<Advance>();
        /// <summary>
        /// SetArquetype replaces NormalAdvances and After5Advances with new lists for each concrete
        /// archetype. It leaves them untouched for NotSet and All. CorruptionAdvancements, by
        /// contrast, is reset to the same five entries for every archetype.
        /// </summary>
        public List<Advance> After5Advances { get; set; } = new List<Advance>();
        public List<Advance> CorruptionAdvancements { get; set; } = new List<Advance>();

        //Deudas
        public List<Debt> Debts { get; set; } = new List<Debt>();

        //Definiciones
        public List<DefinitionPack> Definitons { get; set; } = new List<DefinitionPack>();
        /// <summary>
        /// Both Init overloads write a value here, but SetArquetype then overwrites it for every
        /// concrete archetype. The value survives only when the archetype is NotSet or All.
        /// </summary>
        public string PhysicialDescription { get; set; } = "";

        /// <summary>
        /// Starts as the empty string. That matters because the setter treats a debt name equal to
        /// the current name, or equal to "", as belonging to this character. On the first
        /// assignment both tests therefore look for "".
        /// </summary>
        private string _characterName = "";

        /// <summary>
        /// Renaming the character also rewrites the matching side of each debt in Debts. Debt
        /// objects are edited in place, so the change reaches any other holder of the same Debt
        /// references.
        /// </summary>
        public string CharacterName
        {
            get
            {
                return _characterName;
            }
            set
            {
                //Propagar cambios en deudas
                foreach(Debt p in Debts)
                {
                    
                    // Each debt changes on at most one side: the in-debt side is tested first, and
                    // the owner side only if that test fails. Example: the name goes from "A" to
                    // "B". A debt with Owner "A" and InDebt "__________" fails the first test,
                    // because the underscores are neither "A" nor empty. It then matches on Owner
                    // and becomes Owner "B". A debt with InDebt "A" becomes InDebt "B" and its
                    // owner is not checked.
                    if(p.InDebtPlayerName == _characterName || p.InDebtPlayerName == "")
                    {
                        // An empty InDebtPlayerName counts as a match. A debt created while the
                        // name was still "" therefore picks up the first real name assigned.
                        p.InDebtPlayerName = value;
                    }
                    else if(p.OwnerPlayerName == _characterName || p.OwnerPlayerName == "")
                    {
                        // Only reached when the in-debt side did not match. If both sides hold the
                        // old name, only InDebtPlayerName is renamed.
                        p.OwnerPlayerName = value;
                    }
                }
                // The backing field must be updated after the loop, because every comparison above
                // needs the old name.
                this._characterName = value;               
            }
        }

        /// <summary>
        /// Takes the catalogue from the caller, so several players can share one MovementsService.
        /// SetArquetype reads its AllMovements and needs it to be non-null.
        /// </summary>
        public UrbanShadowPlayer(MovementsService _movements)
        {
            Movements = _movements;
        }

        /// <summary>
        /// Creates its own MovementsService. System.Text.Json uses the public parameterless
        /// constructor when one exists, so Deserialize in LoadFromJson builds players through this
        /// one. CopyAllValuesFrom also uses it for its fallback instance.
        /// </summary>
        public UrbanShadowPlayer()
        {
            Movements = new MovementsService();
        }

        #region Methods
        /// <summary>
        /// Loads a fixed sample Hunter character. The order matters: the name is set first so the
        /// Hunter debts created in SetArquetype carry it. The weapons and the three fields after
        /// SetArquetype are set outside it and are not overwritten.
        /// </summary>
        public override void Init()
        {

            // The name is set while Debts is still empty on a fresh instance, so the setter has
            // nothing to rename. The debts added next read this value directly.
            CharacterName = "Jonas Stawton";
            PhysicialDescription = "Hombre, 35, Fuerte, Calculador";
            // Weapons.Add appends, so calling Init() twice leaves four weapons.
            Weapons.Add(new Weapon() { Name = "Escopeta", Labels = new List<LabelIDs>() { LabelIDs.daño2, LabelIDs.Cerca, LabelIDs.Lejos, LabelIDs.Recarga, LabelIDs.Escabrosa } });
            Weapons.Add(new Weapon() { Name = "Pistola", Labels = new List<LabelIDs>() { LabelIDs.daño2, LabelIDs.Cerca, LabelIDs.Ruidosa } });
            // Overwrites the description set two lines above with the Hunter text. It also appends
            // three definitions and three debts, the Hunter debts naming "Jonas Stawton" on this
            // character's side.
            SetArquetype(AvailableArchetypes.Hunter);

           
            // SetArquetype never touches these flags or texts, so setting them after it keeps
            // them.
            isPowerCheck = true;
            DamageLow = true;
            DamageLowText = "Cristales rotos";

        }

        /// <summary>
        /// Gives a blank character of the chosen archetype. The placeholder name goes in before
        /// SetArquetype, so the new debts carry the placeholder, and a later rename through
        /// CharacterName replaces it in those debts. The placeholder description is overwritten
        /// unless arq is NotSet or All.
        /// </summary>
        public void Init(AvailableArchetypes arq)
        {
            this.CharacterName = "Nombre Apellido";
            this.PhysicialDescription = "Sexo, edad, apariencia, comportamiento";
            this.SetArquetype(arq);
        }

        /// <summary>
        /// Sets Archetype, resets CorruptionAdvancements, rebuilds five movement ID lists from the
        /// catalogue and then applies the per-archetype values. NormalAdvances, After5Advances, the
        /// eight bonuses, Equipe and PhysicialDescription are replaced. Definitons and Debts are
        /// only appended to, so calling it again or switching archetype keeps the earlier entries
        /// next to the new ones.
        /// </summary>
        public void SetArquetype(AvailableArchetypes arq)
        {
            this.Archetype = arq;

            // Five fixed entries, built before the switch, so the archetype does not affect them.
            // Even NotSet and All get this list.
            this.CorruptionAdvancements = new List<Advance>() {  new Advance() { Description = "Elegir un movimiento de corrupción" },
                                        new Advance() { Description = "Elegir un movimiento de corrupción" },
                                        new Advance() { Description = "Elegir un movimiento de corrupción" },
                                        new Advance() { Description = "Elegir un movimiento de corrupción de otro Arquetípo" },
                                        new Advance() { Description = "Retirar a tu personaje. Puede volver como Peligro" }};

            // LINQ over AllMovements, keeping the IDs of basic movements tagged for All
            // archetypes. The result keeps the catalogue's enumeration order and is empty if no
            // movement matches.
            this.BasicMovements = (from mov
                    in Movements.AllMovements
               where mov.TypeOfMovement == USMovement.MovementTypes.BasicMovements && mov.Arquetipe == AvailableArchetypes.All
               select mov.ID).ToList();

            // Same filter as above but for faction movements. These lists ignore arq, so every
            // archetype gets the same faction IDs.
            this.FactionMovements = (from mov
                    in Movements.AllMovements
               where mov.TypeOfMovement == USMovement.MovementTypes.FactionMovement && mov.Arquetipe == AvailableArchetypes.All
                                     select mov.ID).ToList();

            // Only this query also requires IsSelected. Whichever archetype movements are flagged
            // in the catalogue at this moment are the ones the player gets; unflagged ones of this
            // archetype are left out.
            this.ArchetypeMovements = (from mov
                    in Movements.AllMovements
               where mov.TypeOfMovement == USMovement.MovementTypes.ArquetipeMovement && mov.Arquetipe == arq && mov.IsSelected
                                       select mov.ID).ToList();

            // Debt movements shared by all archetypes, filtered the same way as basic and faction
            // movements.
            this.DebtMovements = (from mov
                    in Movements.AllMovements
               where mov.TypeOfMovement == USMovement.MovementTypes.DebtMovements && mov.Arquetipe == AvailableArchetypes.All
                                  select mov.ID).ToList();

            // Filters on arq itself rather than on All. For NotSet or All it returns the dramatic
            // movements tagged with that same value.
            this.DramaticMovements = (from mov
                    in Movements.AllMovements
               where mov.TypeOfMovement == USMovement.MovementTypes.DramaticMovement && mov.Arquetipe == arq
                                      select mov.ID).ToList();



            // Each concrete case writes all eight bonuses and replaces NormalAdvances and
            // After5Advances. It also appends to Definitons and Debts. Debts hold
            // this.CharacterName on this character's side and "__________" on the other side.
            switch (arq)
            {
                // Hunter: 9 normal advances, 8 later advances, 3 definitions and 3 debts. This
                // character is owner, debtor and owner, in that order.
                case AvailableArchetypes.Hunter:
                    this.Blood = 1;
                    this.Heart = 0;
                    this.Mind = 1;
                    this.Soul = -1;

                    this.Mortality = 1;
                    this.Night = 1;
                    this.Power = 0;
                    this.Veil = -1;

                    this.NormalAdvances = new List<Advance>() {
                            new Advance() { Description = "+1 Sangre (máximo +3)" },
                            new Advance() { Description = "+1 Corazón (máximo +3)" },
                            new Advance() { Description = "+1 Espiritu (máximo +3)" },
                            new Advance() { Description = "Un nuevo movimiento de cazador" },
                            new Advance() { Description = "Un nuevo movimiento de cazador" },
                            new Advance() { Description = "Un nuevo movimiento de cazador" },
                            new Advance() { Description = "Un nuevo movimiento de otro Arquetipo" },
                            new Advance() { Description = "Un nuevo movimiento de otro Arquetipo" },
                            new Advance() { Description = "Cambiar de Facción" }
                        };

                    this.After5Advances = new List<Advance>() {
                            new Advance() { Description = "+1 a cualquier Característica (máximo +3)" },
                            new Advance() { Description = "+1 a cualquier Facción (maximo +3)" },
                            new Advance() { Description = "Borrate una secuela" },
                            new Advance() { Description = "Conseguir un taller" },
                            new Advance() { Description = "Borrarte un avance de corrupción" },
                            new Advance() { Description = "Avanzar 3 movimientos básicos" },
                            new Advance() { Description = "Avanzar 3 movimientos básicos" },
                            new Advance() { Description = "Avanzar 3 movimientos básicos" }
                        };

                    this.Equipe = "Un piso de mierda, una camioneta o un coche de gran cilidrada barato, un móvil. 3 armas personalizadas (Detállalas)";
                    this.PhysicialDescription = "Calculador, Desapegado, amistoso, voluble";

                    this.Definitons.Add(new DefinitionPack() { Name = "Tú", Definition = "Quien eres? Cuanto tiempo llevas en la ciduad? Como te convertiste en cazador? Añade tres armas de cazador personalizadas" });
                    this.Definitons.Add(new DefinitionPack() { Name = "Tu presa", Definition = "Que cazas principalmente? Cuales son tus puntos fuertes? Y los débiles? Que cosa terrible te has hecho prara contribuir a equilibrar la balanza? En que te pareces a ellos?" });
                    this.Definitons.Add(new DefinitionPack() { Name = "Piso franco", Definition = "No tiene" });

                    // Amount is the size of the debt. The first and third debts name this
                    // character as owner and the second names it as debtor, so a rename updates
                    // the owner side of the first and third and the in-debt side of the second.
                    this.Debts.Add(new Debt() { OwnerPlayerName = this.CharacterName, InDebtPlayerName = "__________", Amount = 1, DebtDescription = "Alguien te ha reclutado par aque le protejas de algo muy peligroso" });
                    this.Debts.Add(new Debt() { OwnerPlayerName = "__________", InDebtPlayerName = this.CharacterName, Amount = 2, DebtDescription = "Alguien te mantiene bien equipado y abastecido." });
                    this.Debts.Add(new Debt() { OwnerPlayerName = this.CharacterName, InDebtPlayerName = "__________", Amount = 1, DebtDescription = "Hay alguien a quien consideras un amigo aunque esa amistad no deja de traerte problemas" });

                    break;

                // Awaken: 4 debts, unlike the others, with this character as owner, debtor, owner
                // and debtor. Also one definition, 9 normal advances and 8 later ones.
                case AvailableArchetypes.Awaken:

                    this.Blood = -1;
                    this.Heart = 1;
                    this.Mind = 1;
                    this.Soul = 0;

                    this.Mortality = 1;
                    this.Night = 0;
                    this.Power = 0;
                    this.Veil = -1;

                    this.Equipe = "Un piso sencillo, un coche decente, un smartphone, Un arma de autodefensa (Bereta 9mm 2 daño cerca ruidosa | Táser (aturdidor, toque) | Revolver (2daño, cerca, ruidoso, recarga, ocultable";
                    this.PhysicialDescription = "Enérgico, encantador, paranoico, sereno";

                    this.Definitons.Add(new DefinitionPack() { Name = "Tú", Definition = "Quien eres? Cuanto tiempo llevas en la ciduad? Como descubriste la existencia de lo sobrenatural? Por que merece la pena salvar esta ciudad? Que misterio estas investigando actualemente?" });

                    this.Debts.Add(new Debt() { OwnerPlayerName = this.CharacterName, InDebtPlayerName = "__________", Amount = 2, DebtDescription = "Alguien te confió sus secretos y aún no se lo has contado a nadie" });
                    this.Debts.Add(new Debt() { OwnerPlayerName = "__________", InDebtPlayerName = this.CharacterName, Amount = 1, DebtDescription = "Alguien piensa que te está protegiendo, pero en realidad eres mas bien tú quienel pretoge a él." });
                    this.Debts.Add(new Debt() { OwnerPlayerName = this.CharacterName, InDebtPlayerName = "__________", Amount = 1, DebtDescription = "Alguien piensa que te está protegiendo, pero en realidad eres mas bien tú quienel pretoge a él." });
                    this.Debts.Add(new Debt() { OwnerPlayerName = "__________", InDebtPlayerName = this.CharacterName, Amount = 1, DebtDescription = "Estás usando los trapos sucios de alguien como influencia para conseguir su ayuda con algo." });

                    this.NormalAdvances = new List<Advance>() {
                            new Advance() { Description = "+1 Sangre (máximo +3)" },
                            new Advance() { Description = "+1 Corazón (máximo +3)" },
                            new Advance() { Description = "+1 Espiritu (máximo +3)" },
                            new Advance() { Description = "+1 Mente (máximo +3)" },
                            new Advance() { Description = "Un nuevo movimiento de Despertado" },
                            new Advance() { Description = "Un nuevo movimiento de Despertado" },
                            new Advance() { Description = "Un nuevo movimiento de otro Arquetipo" },
                            new Advance() { Description = "Un nuevo movimiento de otro Arquetipo" },
                            new Advance() { Description = "Cambiar de Facción" }
                        };

                    this.After5Advances = new List<Advance>() {
                            new Advance() { Description = "+1 a cualquier Característica (máximo +3)" },
                            new Advance() { Description = "+1 a cualquier Facción (maximo +3)" },
                            new Advance() { Description = "Borrate una secuela" },
                            new Advance() { Description = "Unirte a una sociedad de vigilantes o liderarla." },
                            new Advance() { Description = "Borrarte un avance de corrupción" },
                            new Advance() { Description = "Borrarte un avance de corrupción" },
                            new Advance() { Description = "Avanzar 3 movimientos básicos" },
                            new Advance() { Description = "Cambiar de Arquetipo" }
                        };

                    break;

                // Veteran: 3 definitions, 3 debts (owner, debtor, owner), 9 normal advances and 9
                // later ones.
                case AvailableArchetypes.Veteran:
                    this.Blood = -1;
                    this.Heart = 1;
                    this.Mind = 1;
                    this.Soul = 0;

                    this.Mortality = 1;
                    this.Night = 0;
                    this.Power = 0;
                    this.Veil = 0;

                    this.Equipe = "Un buen coche o una camioneta vieja, un smartphone, un taller (detállalo). Un arma de autodefensa (Bereta 9mm (2daño, cerca, ruidosa) | Escopeta (3daño, cerca, ruidosa, recarga, esabrosa)| Revolver mágnum (3daño, cerca, ruidoso, recarga))";
                    this.PhysicialDescription = "Encantador, grosero, profesional, reservado";

                    this.Definitons.Add(new DefinitionPack() { Name = "Tú", Definition = "Quien eres? Cuanto tiempo llevas en la ciduad? Cual ha sido tu mayor logro en la ciudad? Por que te retiraste? Que necesitas desesperadamente?" });
                    this.Definitons.Add(new DefinitionPack() { Name = "Guarida", Definition = "Un piso o una guardia en un almacén?" });
                    this.Definitons.Add(new DefinitionPack() { Name = "Taller", Definition = "Elge 3 de la lista en la ficha original." });

                    this.Debts.Add(new Debt() { OwnerPlayerName = this.CharacterName, InDebtPlayerName = "__________", Amount = 2, DebtDescription = "Alguien depende de tí para que o instruyas o entrenes" });
                    this.Debts.Add(new Debt() { OwnerPlayerName = "__________", InDebtPlayerName = this.CharacterName, Amount = 2, DebtDescription = "Hay alguien que no deja de salvarte el culo." });
                    this.Debts.Add(new Debt() { OwnerPlayerName = this.CharacterName, InDebtPlayerName = "__________", Amount = 1, DebtDescription = "Estas trabajando en algo grande para alguien y lo tienes casi listo" });

                    this.NormalAdvances = new List<Advance>() {
                            new Advance() { Description = "+1 Mente (máximo +3)" },
                            new Advance() { Description = "+1 Corazón (máximo +3)" },
                            new Advance() { Description = "+1 Espiritu (máximo +3)" },
                            new Advance() { Description = "Un nuevo movimiento de Veterano" },
                            new Advance() { Description = "Un nuevo movimiento de Veterano" },
                            new Advance() { Description = "Añadirle dos elementos más a tu taller" },
                            new Advance() { Description = "Un nuevo movimiento de otro Arquetipo" },
                            new Advance() { Description = "Un nuevo movimiento de otro Arquetipo" },
                            new Advance() { Description = "Cambiar de Facción" }
                        };

                    this.After5Advances = new List<Advance>() {
                            new Advance() { Description = "+1 a cualquier Característica (máximo +3)" },
                            new Advance() { Description = "+1 a cualquier Facción (maximo +3)" },
                            new Advance() { Description = "Borrate una secuela" },
                            new Advance() { Description = "Borrarte un avance de corrupción" },
                            new Advance() { Description = "Borrarte un avance de corrupción" },
                            new Advance() { Description = "Avanzar 3 movimientos básicos" },
                            new Advance() { Description = "Avanzar 3 movimientos básicos" },
                            new Advance() { Description = "Retirar a tu personaje y ponerlo a salvo" },
                            new Advance() { Description = "Cambiar de Arquetípo" }
                        };

                    break;

                // Vampire: 3 definitions, 3 debts (owner, debtor, owner), 9 normal advances and 10
                // later ones.
                case AvailableArchetypes.Vampire:
                    this.Blood = 1;
                    this.Heart = 1;
                    this.Mind = 0;
                    this.Soul = -1;

                    this.Mortality = 1;
                    this.Night = 1;
                    this.Power = -1;
                    this.Veil = 0;

                    this.Equipe = "Un apartamento aislado, un coche cómodo, un smartphone. Un arma a leegir (Espada (3daño, toque, escabrosa), Dos Gloc 9mm (2daño, cerca, ruidosa), Walther PPK (2daño, cerca, recarga, ocultable)";
                    this.PhysicialDescription = "Anticuado, salvaje, seductor, voluble";

                    this.Definitons.Add(new DefinitionPack() { Name = "Tú", Definition = "Quien eres? Cuanto tiempo llevas en la ciduad? Como mantienes tus ansias bajo control? quien te convirtió? a qué intriga estas dedicado ahora mismo?" });
                    this.Definitons.Add(new DefinitionPack() { Name = "Refugio", Definition = "De momento no" });
                    this.Definitons.Add(new DefinitionPack() { Name = "Red", Definition = "Vacía." });

                    this.Debts.Add(new Debt() { OwnerPlayerName = this.CharacterName, InDebtPlayerName = "__________", Amount = 1, DebtDescription = "Hay alguien que depende de ti para obtener su dosis." });
                    this.Debts.Add(new Debt() { OwnerPlayerName = "__________", InDebtPlayerName = this.CharacterName, Amount = 2, DebtDescription = "Hay alguien que se aseura de que te alimentes con regularidad" });
                    this.Debts.Add(new Debt() { OwnerPlayerName = this.CharacterName, InDebtPlayerName = "__________", Amount = 1, DebtDescription = "Alguien es responsable de que te conritieras en  vampiro" });

                    this.NormalAdvances = new List<Advance>() {
                        new Advance() { Description = "+1 Sangre (máximo +3)" },
                        new Advance() { Description = "+1 Corazón (máximo +3)" },
                        new Advance() { Description = "+1 Espiritu (máximo +3)" },
                        new Advance() { Description = "+1 Mente (máximo +3)" },
                        new Advance() { Description = "Un nuevo movimiento de Vampiro" },
                        new Advance() { Description = "Un nuevo movimiento de Vampiro" },
                        new Advance() { Description = "Un nuevo movimiento de otro Arquetipo" },
                        new Advance() { Description = "Un nuevo movimiento de otro Arquetipo" },
                        new Advance() { Description = "Cambiar de Facción" }
                        };

                    this.After5Advances = new List<Advance>() {
                        new Advance() { Description = "+1 a cualquier Característica (máximo +3)" },
                        new Advance() { Description = "+1 a cualquier Facción (maximo +3)" },
                        new Advance() { Description = "Borrate una secuela" },
                        new Advance() { Description = "Unirte a un clan de vampiros o liderarlo." },
                        new Advance() { Description = "Borrarte un avance de corrupción" },
                        new Advance() { Description = "Borrarte un avance de corrupción" },
                        new Advance() { Description = "Avanzar 3 movimientos básicos" },
                        new Advance() { Description = "Avanzar 3 movimientos básicos" },
                        new Advance() { Description = "Retirar a tu personaje y ponerlo a salvo" },
                        new Advance() { Description = "Cambiar de Arquetipo" }
                 };

                    break;

                // Wolf: 3 definitions and 3 debts, the last two with this character as debtor.
                // Also 9 normal advances and 10 later ones.
                case AvailableArchetypes.Wolf:

                    this.Blood = 1;
                    this.Heart = -1;
                    this.Mind = 0;
                    this.Soul = 1;

                    this.Mortality = 0;
                    this.Night = 1;
                    this.Power = -1;
                    this.Veil = 1;

                    this.Equipe = "Una bolsa de deporte con todas tus pertenencias, un móvil de mierda, 2 armas a escoger (revolver (2daño, cerca, ruidoso, recarga, ocultable) | Bereta (2daño, cerca, ruidosa) | Navaja (2daño, toque, ocultable) | Bate de béisbol (2daño, toque))";
                    this.PhysicialDescription = "Energico, excitable, salvaje, violento";

                    this.Definitons.Add(new DefinitionPack() { Name = "Tú", Definition = "Quien eres? Cuanto tiempo llevas en la ciduad? Que es lo mejor de la transfomación? Quien es la perosna más importante de tu territorio? que necesitas desesperadamente?" });
                    this.Definitons.Add(new DefinitionPack() { Name = "Lobo", Definition = "Elije de la ficha." });
                    this.Definitons.Add(new DefinitionPack() { Name = "Territorio", Definition = "Elije de la ficha." });

                    this.Debts.Add(new Debt() { OwnerPlayerName = this.CharacterName, InDebtPlayerName = "__________", Amount = 1, DebtDescription = "Alguien vive en tu territorio, beneficiandose de tu protección." });
                    this.Debts.Add(new Debt() { OwnerPlayerName = "__________", InDebtPlayerName = this.CharacterName, Amount = 1, DebtDescription = "Alguien te está ocultando de alguien o algo poderoso." });
                    this.Debts.Add(new Debt() { OwnerPlayerName = "__________", InDebtPlayerName = this.CharacterName, Amount = 2, DebtDescription = "Alguien te contrató para hacer un trabajo y la cagaste." });

                    this.NormalAdvances = new List<Advance>() {
                        new Advance() { Description = "+1 Sangre (máximo +3)" },
                        new Advance() { Description = "+1 Espiritu (máximo +3)" },
                        new Advance() { Description = "+1 Mente (máximo +3)" },
                        new Advance() { Description = "Un nuevo movimiento de Lobo" },
                        new Advance() { Description = "Un nuevo movimiento de Lobo" },
                        new Advance() { Description = "Añadirle 2 cualidades más a tu transformación" },
                        new Advance() { Description = "Un nuevo movimiento de otro Arquetipo" },
                        new Advance() { Description = "Unirte a una manada de lobos o liderarla" },
                        new Advance() { Description = "Cambiar de Facción" }
                        };

                    this.After5Advances = new List<Advance>() {
                        new Advance() { Description = "+1 a cualquier Característica (máximo +3)" },
                        new Advance() { Description = "+1 a cualquier Facción (maximo +3)" },
                        new Advance() { Description = "Borrate una secuela" },
                        new Advance() { Description = "Resolver un problema de tu territorio." },
                        new Advance() { Description = "Borrarte un avance de corrupción" },
                        new Advance() { Description = "Borrarte un avance de corrupción" },
                        new Advance() { Description = "Avanzar 3 movimientos básicos" },
                        new Advance() { Description = "Avanzar 3 movimientos básicos" },
                        new Advance() { Description = "Retirar a tu personaje y ponerlo a salvo" },
                        new Advance() { Description = "Cambiar de Arquetipo" }
                    };


                    break;

                // Spectre: 2 definitions, 3 debts (owner, debtor, owner), 9 normal advances and 9
                // later ones.
                case AvailableArchetypes.Spectre:

                    this.Blood = 1;
                    this.Heart = 0;
                    this.Mind = -1;
                    this.Soul = 1;

                    this.Mortality = -1;
                    this.Night = 1;
                    this.Power = 0;
                    this.Veil = 1;

                    this.Equipe = "Lo que llevaras encima cuando moriste, si bien se trata de versiones espirituales de cada cosa.";
                    this.PhysicialDescription = "Anticuado, confuso, manso, voluble";

                    this.Definitons.Add(new DefinitionPack() { Name = "Tú", Definition = "Quien eres? Cuanto tiempo llevas en la ciduad? A quien sigues amando? Que hace que la vida después de la meurte merezca la pena? Que necesitas desesperadamente?" });
                    this.Definitons.Add(new DefinitionPack() { Name = "Vínculo", Definition = "Nadie." });

                    this.Debts.Add(new Debt() { OwnerPlayerName = this.CharacterName, InDebtPlayerName = "__________", Amount = 1, DebtDescription = "Alguien o uno de los progenitores de alguien estbo implicado en tu muerte." });
                    this.Debts.Add(new Debt() { OwnerPlayerName = "__________", InDebtPlayerName = this.CharacterName, Amount = 1, DebtDescription = "Estás rondando a alguien y lo sabe." });
                    this.Debts.Add(new Debt() { OwnerPlayerName = this.CharacterName, InDebtPlayerName = "__________", Amount = 2, DebtDescription = "Alguien cuida de un familiar tuyo." });

                    this.NormalAdvances = new List<Advance>() {
                        new Advance() { Description = "+1 Sangre (máximo +3)" },
                        new Advance() { Description = "+1 Espiritu (máximo +3)" },
                        new Advance() { Description = "+1 Mente (máximo +3)" },
                        new Advance() { Description = "Un nuevo movimiento de Espectro" },
                        new Advance() { Description = "Un nuevo movimiento de Espectro" },
                        new Advance() { Description = "Un nuevo movimiento de otro Arquetipo" },
                        new Advance() { Description = "Un nuevo movimiento de otro Arquetipo" },
                        new Advance() { Description = "Unirte a una compaña espectral o liderarla" },
                        new Advance() { Description = "Cambiar de Facción" }
                        };

                    this.After5Advances = new List<Advance>() {
                        new Advance() { Description = "+1 a cualquier Característica (máximo +3)" },
                        new Advance() { Description = "+1 a cualquier Facción (maximo +3)" },
                        new Advance() { Description = "Borrate una secuela" },
                        new Advance() { Description = "Borrarte un avance de corrupción" },
                        new Advance() { Description = "Borrarte un avance de corrupción" },
                        new Advance() { Description = "Avanzar 3 movimientos básicos" },
                        new Advance() { Description = "Avanzar 3 movimientos básicos" },
                        new Advance() { Description = "Descansar en paz" },
                        new Advance() { Description = "Cambiar de Arquetipo" }
                    };

                    break;

                // Mage: 3 definitions, 3 debts (debtor, debtor, owner), 8 normal advances and 9
                // later ones.
                case AvailableArchetypes.Mage:
                    this.Blood = 1;
                    this.Heart = 0;
                    this.Mind = 1;
                    this.Soul = 1;

                    this.Mortality = 1;
                    this.Night = -1;
                    this.Power = 1;
                    this.Veil = 0;

                    this.Equipe = "Un piso bonito o una casa sencilla, un coche cutre, un movil decente. Un foco místico (DETALLALO). Un santuario (DETALLALO). Un arma a escoger (Revolver (2daño, cerca, ruidoso, recarga, ocultable) | Glock 9mm (2daño, cerca, ruidosa) | Espada (3daño, toque, escabrosa)";
                    this.PhysicialDescription = "Despegado, desaliñado, inquietante, voluble";

                    this.Definitons.Add(new DefinitionPack() { Name = "Tú", Definition = "Quien eres? Cuanto tiempo llevas en la ciduad? Ques es lo que te mantiene despierto por las noches? Que has sacrificado por tu poder? Que necesitas desesperadamente?" });
                    this.Definitons.Add(new DefinitionPack() { Name = "Foco", Definition = "Definelo." });
                    this.Definitons.Add(new DefinitionPack() { Name = "Santuario", Definition = "Definelo." });

                    this.Debts.Add(new Debt() { OwnerPlayerName = "__________", InDebtPlayerName = this.CharacterName, Amount = 1, DebtDescription = "Alguien te esta ayudando a mantener tus demonios a raya" });
                    this.Debts.Add(new Debt() { OwnerPlayerName = "__________", InDebtPlayerName = this.CharacterName, Amount = 2, DebtDescription = "Hay alguien a quien siempre acudes cuando te metes en líos." });
                    this.Debts.Add(new Debt() { OwnerPlayerName = this.CharacterName, InDebtPlayerName = "__________", Amount = 1, DebtDescription = "Estas ayudando a alguien a guardar un peligroso secreto." });

                    this.NormalAdvances = new List<Advance>() {
                        new Advance() { Description = "+1 Corazón (máximo +3)"},
                        new Advance() { Description = "+1 Espiritu (máximo +3)"},
                        new Advance() { Description = "+1 Mente (máximo +3)"},
                        new Advance() { Description = "Añade dos elementos más a tu santuario"},
                        new Advance() { Description = "Aprender 3 hechizos más"},
                        new Advance() { Description = "Un nuevo movimiento de otro Arquetipo"},
                        new Advance() { Description = "Un nuevo movimiento de otro Arquetipo"},
                        new Advance() { Description = "Cambiar de Facción" }
                        };

                    this.After5Advances = new List<Advance>() {
                        new Advance() { Description = "+1 a cualquier Característica (máximo +3)"},
                        new Advance() { Description = "+1 a cualquier Facción (maximo +3)"},
                        new Advance() { Description = "Borrate una secuela"},
                        new Advance() { Description = "Eliminar una descentaja de tu santuario"},
                        new Advance() { Description = "Añade un beneficio más a tu foco"},
                        new Advance() { Description = "Avanzar 3 movimientos básicos"},
                        new Advance() { Description = "Avanzar 3 movimientos básicos"},
                        new Advance() { Description = "Retirar a tu personaje y ponerlo a salvo"},
                        new Advance() { Description = "Cambiar de Arquetipo" }
                    };

                    break;

                // Oracle: one definition, 3 debts (debtor, debtor, owner), 9 normal advances and 9
                // later ones.
                case AvailableArchetypes.Oracle:

                    this.Blood = 0;
                    this.Heart = -1;
                    this.Mind = 1;
                    this.Soul = 1;

                    this.Mortality = 0;
                    this.Night = -1;
                    this.Power = 1;
                    this.Veil = 1;

                    this.Equipe = "Un apartamento sencillo, un coche cutre, un móvil, un pack (Herramientas profeticas (por ejemplo baraja de tarot, bola de crista, etc) | objetos rituales (un athame, un pentaculo, etc) | Una colección de gruesos libros y grimorios)";
                    this.PhysicialDescription = "Distante, paranoico, tranquilizador, voluble";

                    this.Definitons.Add(new DefinitionPack() { Name = "Tú", Definition = "Quien eres? Cuanto tiempo llevas en la ciduad? Como sobrellevas las visiones? Como son tus pesadillas? Que necesitas desesperadamente?" });

                    this.Debts.Add(new Debt() { OwnerPlayerName = "__________", InDebtPlayerName = this.CharacterName, Amount = 1, DebtDescription = "Has tenído una profecía funesta sobre alguien pero no sabes como ayudarle... todavía" });
                    this.Debts.Add(new Debt() { OwnerPlayerName = "__________", InDebtPlayerName = this.CharacterName, Amount = 2, DebtDescription = "Hay alguien que te ayuda a comprender tus sueños y visiones." });
                    this.Debts.Add(new Debt() { OwnerPlayerName = this.CharacterName, InDebtPlayerName = "__________", Amount = 1, DebtDescription = "Estas ayudando a alguien a desarrollar su verdadero potencial con tus visines.." });

                    this.NormalAdvances = new List<Advance>() {
                        new Advance() { Description = "+1 Sangre (máximo +3)" },
                        new Advance() { Description = "+1 Corazón (máximo +3)" },
                        new Advance() { Description = "+1 Espiritu (máximo +3)" },
                        new Advance() { Description = "+1 Mente (máximo +3)" },
                        new Advance() { Description = "Un nuevo movimiento de Oraculo" },
                        new Advance() { Description = "Un nuevo movimiento de Oraculo" },
                        new Advance() { Description = "Un nuevo movimiento de otro Arquetipo" },
                        new Advance() { Description = "Un nuevo movimiento de otro Arquetipo" },
                        new Advance() { Description = "Cambiar de Facción" }
                        };

                    this.After5Advances = new List<Advance>() {
                        new Advance() { Description = "+1 a cualquier Característica (máximo +3)" },
                        new Advance() { Description = "+1 a cualquier Facción (maximo +3)" },
                        new Advance() { Description = "Borrate una secuela" },
                        new Advance() { Description = "Conseguir un santuario" },
                        new Advance() { Description = "Borrate un avance de corrupción" },
                        new Advance() { Description = "Borrate un avance de corrupción" },
                        new Advance() { Description = "Avanzar 3 movimientos básicos" },
                        new Advance() { Description = "Avanzar 3 movimientos básicos" },
                        new Advance() { Description = "Cambiar de Arquetipo" }
                    };

                    break;

                // Fair: one definition, 3 debts (debtor, debtor, owner), 9 normal advances and 9
                // later ones.
                case AvailableArchetypes.Fair:

                    this.Blood = -1;
                    this.Heart = 1;
                    this.Mind = 0;
                    this.Soul = 1;

                    this.Mortality = 0;
                    this.Night = -1;
                    this.Power = 1;
                    this.Veil = 1;

                    this.Equipe = "Una casa o un piso bonitos, un coche, un smartphone, una reliquia de tu tierra natal, un simbolo de tu corte (sol, luna, tormeta, invierno, primavera, etc)";
                    this.PhysicialDescription = "Foráneo, excéntrico, salvaje, seductor";

                    this.Definitons.Add(new DefinitionPack() { Name = "Tú", Definition = "Quien eres? Cuanto tiempo llevas en la ciduad? Que es lo que más te gusta de la humanidad? Quién es tu confidente más íntimo en la ciudad? Que necesitas desesperadamente?" });

                    this.Debts.Add(new Debt() { OwnerPlayerName = "__________", InDebtPlayerName = this.CharacterName, Amount = 1, DebtDescription = "Le estás escondiendo algo a alguien" });
                    this.Debts.Add(new Debt() { OwnerPlayerName = "__________", InDebtPlayerName = this.CharacterName, Amount = 2, DebtDescription = "Le encomendaste a alguien una tarea peligrosa. Pregúntale si consiguí cumplirla o fracasó. Si consiguió cumplirla tienes una deduda con él, si fracasó puedes exigirle 2 deudas." });
                    this.Debts.Add(new Debt() { OwnerPlayerName = this.CharacterName, InDebtPlayerName = "__________", Amount = 2, DebtDescription = "Alguien rompió una promesa importante que te había hecho y te juró que te compensaría." });

                    this.NormalAdvances = new List<Advance>() {
                        new Advance() { Description = "+1 Sangre (máximo +3)" },
                        new Advance() { Description = "+1 Corazón (máximo +3)" },
                        new Advance() { Description = "+1 Espiritu (máximo +3)" },
                        new Advance() { Description = "+1 Mente (máximo +3)" },
                        new Advance() { Description = "Un nuevo movimiento de Hada" },
                        new Advance() { Description = "Un nuevo movimiento de Hada" },
                        new Advance() { Description = "Un nuevo movimiento de otro Arquetipo" },
                        new Advance() { Description = "Un nuevo movimiento de otro Arquetipo" },
                        new Advance() { Description = "Cambiar de Facción" }
                        };

                    this.After5Advances = new List<Advance>() {
                        new Advance() { Description = "+1 a cualquier Característica (máximo +3)" },
                        new Advance() { Description = "+1 a cualquier Facción (maximo +3)" },
                        new Advance() { Description = "Borrate una secuela" },
                        new Advance() { Description = "Unirte a una corte feérica o liderarla" },
                        new Advance() { Description = "Borrate un avance de corrupción" },
                        new Advance() { Description = "Avanzar 3 movimientos básicos" },
                        new Advance() { Description = "Avanzar 3 movimientos básicos" },
                        new Advance() { Description = "Retirar a tu personaje y poenrlo a salvo" },
                        new Advance() { Description = "Cambiar de Arquetipo" }
                 };

                    break;

                // Corrupted: 4 definitions, 3 debts, 8 normal advances and 9 later ones.
                case AvailableArchetypes.Corrupted:

                    this.Blood = 1;
                    this.Heart = 1;
                    this.Mind = -1;
                    this.Soul = 0;

                    this.Mortality = 1;
                    this.Night = -1;
                    this.Power = 0;
                    this.Veil = 1;

                    this.Equipe = "Una casa o un piso un coche un smartphone, un arma (porra plegable (2daño, toque) | bereta 9mm (2daño, cerca, ruidosa) | escopeta (3daño, cerca, recarga, ruidosa, escabrosa) | Espada (3daño, toque, escabrosa))";
                    this.PhysicialDescription = "Empresarial, desapegado, paranoico, voluble";

                    this.Definitons.Add(new DefinitionPack() { Name = "Tú", Definition = "Quien eres? Cuanto tiempo llevas en la ciduad? Por quien estarías dispuesto a morir? Cual es tu va de escape del día a día? Que necesitas desesperadamente?" });
                    this.Definitons.Add(new DefinitionPack() { Name = "Forma", Definition = "Reyena de la ficha" });
                    this.Definitons.Add(new DefinitionPack() { Name = "Jefe", Definition = "Quien es tu jefe" });
                    this.Definitons.Add(new DefinitionPack() { Name = "Trabajos", Definition = "Reyena de la ficha" });

                    // The owner here is a fixed text, not a player name. On a rename this debt
                    // matches on its in-debt side, so only InDebtPlayerName changes and the owner
                    // text stays.
                    this.Debts.Add(new Debt() { OwnerPlayerName = "Jefe demoníaco", InDebtPlayerName = this.CharacterName, Amount = 1, DebtDescription = "Tienes un jefe demoníaco que tiene un contrato sobre tu alma" });
                    this.Debts.Add(new Debt() { OwnerPlayerName = "__________", InDebtPlayerName = this.CharacterName, Amount = 2, DebtDescription = "Alguien está intentando salvarte y no deja de sufrir por ello." });
                    this.Debts.Add(new Debt() { OwnerPlayerName = this.CharacterName, InDebtPlayerName = "__________", Amount = 2, DebtDescription = "Estas protegiendo a alguien de un poder oscuro." });

                    this.NormalAdvances = new List<Advance>() {
                        new Advance() { Description = "+1 Corazón (máximo +3)" },
                        new Advance() { Description = "+1 Espiritu (máximo +3)" },
                        new Advance() { Description = "+1 Mente (máximo +3)" },
                        new Advance() { Description = "Un nuevo movimiento de Corropido" },
                        new Advance() { Description = "Un nuevo movimiento de Corropido" },
                        new Advance() { Description = "Un nuevo movimiento de otro Arquetipo" },
                        new Advance() { Description = "Un nuevo movimiento de otro Arquetipo" },
                        new Advance() { Description = "Cambiar de Facción" }
                        };

                    this.After5Advances = new List<Advance>() {
                        new Advance() { Description = "+1 a cualquier Característica (máximo +3)" },
                        new Advance() { Description = "+1 a cualquier Facción (maximo +3)" },
                        new Advance() { Description = "Borrate una secuela" },
                        new Advance() { Description = "Obtener subordinados diabólicos" },
                        new Advance() { Description = "Borrar un trabajo de tu contrato" },
                        new Advance() { Description = "Borrarte un avance de corrupción" },
                        new Advance() { Description = "Avanzar 3 movimientos básicos" },
                        new Advance() { Description = "Avanzar 3 movimientos básicos" },
                        new Advance() { Description = "Cambiar de Arquetipo" }
                 };


                    break;

                // No per-archetype values for these two: the bonuses, advances, Equipe,
                // description, definitions and debts keep whatever they held. Archetype,
                // CorruptionAdvancements and the five movement lists have already been replaced
                // above.
                case AvailableArchetypes.NotSet:
                case AvailableArchetypes.All:
                    break;
            }
        }


        /// <summary>
        /// Maps a characteristic to its property value. It is private, so outside callers reach it
        /// only through the generic getBonus&lt;T&gt; or getBonus(IMovement).
        /// </summary>
        private int getBonus(Characteristics ch)
        {
            switch(ch)
            {
                case Characteristics.Blood:
                    return this.Blood;
                case Characteristics.Heart:
                    return this.Heart;
                case Characteristics.Mind:
                    return this.Mind;
                case Characteristics.Soul:
                    return this.Soul;

                case Characteristics.Mortality:
                    return this.Mortality;
                case Characteristics.Night:
                    return this.Night;
                case Characteristics.Power:
                    return Power;
                case Characteristics.Veil:
                    return Veil;

                default:
                    // Any value outside the eight handled cases throws instead of returning 0.
                    // This differs from the other stat methods, which do nothing for such a value.
                    throw new Exception($"Unknown roll {ch}");
            }
        }

        /// <summary>
        /// Raises one bonus by 1 but never past +3. An unhandled enum value falls through the
        /// switch and changes nothing.
        /// </summary>
        public void StatPlusOne(Characteristics ch)
        {
            switch (ch)
            {
                case Characteristics.Blood:
                    // Example: Blood 2 becomes 3; a second call sees 3 < 3 as false and leaves it
                    // at 3. A value already above 3, for example after SetBonus, is left unchanged
                    // rather than lowered.
                    if (this.Blood < 3)
                        this.Blood++;
                    break;

                case Characteristics.Heart:
                    if (this.Heart < 3)
                        this.Heart++;
                    break;

                case Characteristics.Mind:
                    if (this.Mind < 3)
                        this.Mind++;
                    break;

                case Characteristics.Soul:
                    if (this.Soul < 3)
                        this.Soul++;
                    break;

                case Characteristics.Mortality:
                    if (this.Mortality < 3)
                        this.Mortality++;
                    break;

                case Characteristics.Night:
                    if (this.Night < 3)
                        this.Night++;
                    break;

                case Characteristics.Power:
                    if (this.Power < 3)
                        this.Power++;
                    break;

                case Characteristics.Veil:
                    if (this.Veil < 3)
                        this.Veil++;
                    break;
            }
        }

        /// <summary>
        /// Mirror of StatPlusOne: lowers one bonus by 1 but never below -3. Example: Soul -2
        /// becomes -3, and the next call leaves it at -3. Unhandled enum values change nothing.
        /// </summary>
        public void StatMinusOne(Characteristics ch)
        {
            switch (ch)
            {
                case Characteristics.Blood:
                    if (this.Blood > -3)
                        this.Blood--;
                    break;

                case Characteristics.Heart:
                    if (this.Heart > -3)
                        this.Heart--;
                    break;

                case Characteristics.Mind:
                    if (this.Mind > -3)
                        this.Mind--;
                    break;

                case Characteristics.Soul:
                    if (this.Soul > -3)
                        this.Soul--;
                    break;

                case Characteristics.Mortality:
                    if (this.Mortality > -3)
                        this.Mortality--;
                    break;

                case Characteristics.Night:
                    if (this.Night > -3)
                        this.Night--;
                    break;

                case Characteristics.Power:
                    if (this.Power > -3)
                        this.Power--;
                    break;

                case Characteristics.Veil:
                    if (this.Veil > -3)
                        this.Veil--;
                    break;
            }
        }

        /// <summary>
        /// Writes the value exactly as given, with no -3..+3 clamp. Unhandled enum values are
        /// silently ignored.
        /// </summary>
        public void SetBonus(Characteristics ch, int newVal)
        {
            switch (ch)
            {
                case Characteristics.Blood:
                    Blood = newVal;
                    break;

                case Characteristics.Heart:
                    Heart = newVal;
                    break;

                case Characteristics.Mind:
                    Mind = newVal;
                    break;

                case Characteristics.Soul:
                    Soul = newVal;
                    break;

                case Characteristics.Mortality:
                    Mortality = newVal;
                    break;

                case Characteristics.Night:
                    Night = newVal;
                    break;

                case Characteristics.Power:
                    Power = newVal;
                    break;

                case Characteristics.Veil:
                    Veil = newVal;
                    break;
            }
        }

        /// <summary>
        /// Public entry point for reading a bonus when the stat type is a type parameter. Only T
        /// equal to Characteristics is looked up; any other T returns 0. The test is on the static
        /// type T, so a Characteristics boxed as object, with T = object, also gives 0. Inside this
        /// class a plain Characteristics argument binds to the private non-generic overload
        /// instead.
        /// </summary>
        public int getBonus<T>(T stat)
        {
            if (typeof(T) == typeof(Characteristics))
            {
                // A type parameter cannot be cast straight to an enum, so the value is boxed to
                // object and then unboxed. The typeof check above guarantees the unboxing
                // succeeds.
                return getBonus((Characteristics)(object)stat);
            }
            return 0;
        }

        /// <summary>
        /// Reads the bonus that a movement rolls with. Only USMovement is recognised: its Roll is
        /// handed to getBonus. Any other IMovement, or null, gives 0 because the is test fails.
        /// </summary>
        public int getBonus(IMovement mov)
        {
            if (mov is USMovement)
            {
                return getBonus((mov as USMovement).Roll);
            }
            return 0;
        }


        /// <summary>
        /// Replaces this sheet's values with those of other. Lists are cleared and then refilled
        /// from the source's lists, so the list objects here stay the same ones. The items are
        /// added as the source's own elements; Debt is a class, so its objects end up shared
        /// between both players. The source must be a different instance: if it is this one, each
        /// list is cleared before it is read and ends up empty.
        /// </summary>
        public void CopyAllValuesFrom(IPbtAPlayer other)
        {
            // Fallback when other is null or not an UrbanShadowPlayer. This fresh instance holds
            // only defaults: an empty name, zero bonuses, empty texts and lists and the enum's
            // default archetype. Copying from it resets this sheet to that blank state.
            UrbanShadowPlayer _player = new UrbanShadowPlayer();
            if (other is UrbanShadowPlayer)
            {
                _player = other as UrbanShadowPlayer;
            }

            //Asigna todas las propiedades
            this.Archetype = _player.Archetype;
            
            // Goes through the setter, which renames matching debts in the Debts this instance
            // still holds. Those debts are then replaced near the end by the source's list, so the
            // new names remain only on the old Debt objects.
            this.CharacterName = _player.CharacterName;
            this.PhysicialDescription = _player.PhysicialDescription;

            this.Blood = _player.Blood;
            this.Mind = _player.Mind;
            this.Heart = _player.Heart;
            this.Soul = _player.Soul;

            this.Mortality = _player.Mortality;
            this.Night = _player.Night;
            this.Power = _player.Power;
            this.Veil = _player.Veil;

            // The Movements catalogue is not among the copied values; it keeps what this
            // instance already held.
            this.Looks = _player.Looks;
            this.Behaviour = _player.Behaviour;
            this.Equipe = _player.Equipe;

            // Clear then Add keeps this instance's List object. Any code holding a reference to
            // Weapons still sees the copied contents.
            this.Weapons.Clear();
            foreach(Weapon w in _player.Weapons)
            {
                this.Weapons.Add(w);
            }
            this.Armor = _player.Armor;

            this.isPowerCheck = _player.isPowerCheck;
            this.isVeilCheck = _player.isVeilCheck;
            this.isMortalityCheck = _player.isMortalityCheck;
            this.isNightCheck = _player.isNightCheck;

            this.IsQuebradoChecked = _player.IsQuebradoChecked;
            this.IsDescorazonadoCheck = _player.IsDescorazonadoCheck;
            this.IsDeshechoChecked = _player.IsDeshechoChecked;
            this.IsDestrozadoChecked = _player.IsDestrozadoChecked;

            this.DamageCritic1Check = _player.DamageCritic1Check;
            this.DamageCritic2Check = _player.DamageCritic2Check;
            this.DamageCriticText = _player.DamageCriticText;

            this.DamageLow = _player.DamageLow;
            this.DamageLowText = _player.DamageLowText;

            this.DamageHard1Check = _player.DamageHard1Check;
            this.DamageHard2Check = _player.DamageHard2Check;
            this.DamageHardText = _player.DamageHardText;

            this.IsCorruption1Checked = _player.IsCorruption1Checked;
            this.IsCorruption2Checked = _player.IsCorruption2Checked;
            this.IsCorruption3Checked = _player.IsCorruption3Checked;
            this.IsCorruption4Checked = _player.IsCorruption4Checked;
            this.IsCorruption5Checked = _player.IsCorruption5Checked;

            this.PX1 = _player.PX1;
            this.PX2 = _player.PX2;
            this.PX3 = _player.PX3;
            this.PX4 = _player.PX4;
            this.PX5 = _player.PX5;

            this.Points6 = _player.Points6;
            this.Points7 = _player.Points7;
            this.Points8 = _player.Points8;

            this.NormalAdvances.Clear();
            foreach(Advance av in _player.NormalAdvances)
            {
                this.NormalAdvances.Add(av);
            }

            this.After5Advances.Clear();
            foreach (Advance av in _player.After5Advances)
            {
                this.After5Advances.Add(av);
            }

        
            this.CorruptionAdvancements.Clear();
            foreach (Advance av in _player.CorruptionAdvancements)
            {
                this.CorruptionAdvancements.Add(av);
            }

            this.Definitons.Clear();
            foreach(DefinitionPack pack in _player.Definitons)
            {
                this.Definitons.Add(pack);
            }

            this.BasicMovements.Clear();
            foreach(MovementIDs mv in _player.BasicMovements)
            {
                this.BasicMovements.Add(mv);
            }

            this.AdvancedBasicMovements.Clear();
            foreach (MovementIDs mv in _player.AdvancedBasicMovements)
            {
                this.AdvancedBasicMovements.Add(mv);
            }

            this.FactionMovements.Clear();
            foreach (MovementIDs mv in _player.FactionMovements)
            {
                this.FactionMovements.Add(mv);
            }

            this.DebtMovements.Clear();
            foreach (MovementIDs mv in _player.DebtMovements)
            {
                this.DebtMovements.Add(mv);
            }

            this.ArchetypeMovements.Clear();
            foreach (MovementIDs mv in _player.ArchetypeMovements)
            {
                this.ArchetypeMovements.Add(mv);
            }

            this.CorruptionMovements.Clear();
            foreach (MovementIDs mv in _player.CorruptionMovements)
            {
                this.CorruptionMovements.Add(mv);
            }

            this.DramaticMovements.Clear();
            foreach (MovementIDs mv in _player.DramaticMovements)
            {
                this.DramaticMovements.Add(mv);
            }

            // Copied last, after the CharacterName assignment above. The debts taken over from the
            // source therefore keep the names they already had, with no rename applied.
            this.Debts.Clear();
            foreach(Debt debt in _player.Debts)
            {
                this.Debts.Add(debt);
            }

        }

        /// <summary>
        /// Uses System.Text.Json defaults, so only public readable properties are written,
        /// including those inherited through VikingPlayer. The private Movements catalogue is not
        /// written.
        /// </summary>
        public string Serialize()
        {
            return JsonSerializer.Serialize(this);
        }

        /// <summary>
        /// Deserialises into a new temporary player and then copies its values into this instance,
        /// so references to this object and to its lists stay valid after loading.
        /// </summary>
        public void LoadFromJson(string json)
        {
            // Malformed JSON makes Deserialize throw a JsonException before anything is copied.
            // The JSON literal null yields null, which CopyAllValuesFrom treats as a non-player
            // and turns into a reset to blank defaults. While deserialising, the CharacterName
            // setter also runs on the temporary object, renaming whatever debts it holds at that
            // point.
            UrbanShadowPlayer deserialized =  JsonSerializer.Deserialize<UrbanShadowPlayer>(json);
            CopyAllValuesFrom(deserialized);
        }

        #endregion
    }

}
