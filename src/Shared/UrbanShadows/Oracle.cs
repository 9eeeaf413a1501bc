/*
 * Draws random entries from weighted text tables. The constructor parses the embedded tables once,
 * either into one SimpleRow per number or into one ResultRow per inclusive range. Each public Get
 * method then rolls with Dices.rollD100 and returns the text of the matching row. Tables with
 * single numbers, or a mix of numbers and ranges, are expanded and looked up by exact number;
 * tables made only of ranges are looked up by bounds. A missed range lookup yields an empty
 * string, while a missed exact lookup throws. GetFailIdea builds its own table inline instead of
 * using the parsed fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ObmeRa.Shared.UrbanShadows
{
    /// <summary>
    /// The parsed tables live in private instance fields, so each Oracle instance parses its own
    /// copy in the constructor, and the Get methods only read those fields afterwards.
    /// </summary>
    public class Oracle
    {
        /// <summary>
        /// Parses every embedded table once. Rows are separated by line breaks (LF or CRLF) and begin
        /// with a number or a "from-to" range before the first space.
        /// </summary>
        public Oracle()
        {
            // Each number from 1 to 100 appears once, so after parsing every exact roll in that
            // range finds a row. A word listed twice, such as "Espera" at 29 and 57, gets two
            // chances in 100.
            var actionsData = @"1 Esquema
                    2 Choque
                    3 debilitar
                    4 Iniciar
                    5 Crear
                    6 Juro
                    7 venganza
                    8 Guardia
                    9 derrota
                    10 controlar
                    11 Descanso
                    12 Riesgo
                    13 rendirse
                    14 Inspeccionar
                    15 incursión
                    16 Evadir
                    17 Asalto
                    18 desvío
                    19 amenazar
                    20 Ataque
                    21 salir
                    22 Preservar
                    23 manipular
                    24 Quitar
                    25 Eliminar
                    26 Retirar
                    27 Abandono
                    28 Investigar
                    29 Espera
                    30 Enfoque
                    31 Descubrir
                    32 incumplimiento
                    33 Ayuda
                    34 Mantener
                    35 vacilar
                    36 Suprimir
                    37 Caza
                    38 Compartir
                    39 Destruir
                    40 Evitar
                    41 Rechazar
                    42 Demanda
                    43 Explorar
                    44 Refuerzo
                    45 Incautar
                    46 Lamento
                    47 Revelar
                    48 Reunir
                    49 Desafío
                    50 Transformar
                    51 perseverar
                    52 servir
                    53 Empezar
                    54 Mover
                    55 coordenadas
                    56 Resistir
                    57 Espera
                    58 impresionar
                    59 Toma
                    60 Oponerse
                    61 Captura
                    62 abrumar
                    63 Desafío
                    64 Adquirir
                    65 Proteger
                    66 Terminar
                    67 Fortalecer
                    68 Restaurar
                    69 Avance
                    70 Comando
                    71 Rechazar
                    72 Buscar
                    73 Entregar
                    74 Ocultar
                    75 Fortificar
                    76 Traicionar
                    77 Seguro
                    78 llegar
                    79 Afecto
                    80 Cambio
                    81 Defender
                    82 Debate
                    83 Apoyo
                    84 Seguir
                    85 Construir
                    86 Localizar
                    87 Aguanta
                    88 Lanzamiento
                    89 Perder
                    90 Reducir
                    91 escalar
                    92 Distraer
                    93 Viaje
                    94 escolta
                    95 Aprender
                    96 Comunicar
                    97 Salida
                    98 Buscar
                    99 carga
                    100 Invocar";
            // Actions ends up with 100 SimpleRows, one for each number.
            Actions = ConvertToSimpleRow(actionsData);

            // Same single-number format as actionsData; "Venganza" at 42 and 79 doubles that
            // word's odds.
            var themesData = @"1 Riesgo
                                2 Habilidad
                                3 Precio
                                4 aliado
                                5 Batalla
                                6 Seguridad
                                7 Supervivencia
                                8 arma
                                9 Herida
                                10 refugio
                                11 líder
                                12 Miedo
                                13 tiempo
                                14 deber
                                15 secreto
                                16 Inocencia
                                17 Renombre
                                18 Dirección
                                19 Muerte
                                20 Honor
                                21 trabajo
                                22 Solución
                                23 herramienta
                                24 Saldo
                                25 amor
                                26 Barrera
                                27 Creación
                                28 Deterioro
                                29 Comercio
                                30 bonos
                                31 esperanza
                                32 Superstición
                                33 Paz
                                34 Engaño
                                35 Historia
                                36 Mundo
                                37 Voto
                                38 Protección
                                39 Naturaleza
                                40 Opinión
                                41 Carga
                                42 Venganza
                                43 Oportunidad
                                44 facción
                                45 Peligro
                                46 Corrupción
                                47 Libertad
                                48 Deuda
                                49 Odio
                                50 Posesión
                                51 Extraño
                                52 Pasaje
                                53 Tierra
                                54 Criatura
                                55 Enfermedad
                                56 Ventaja
                                57 Sangre
                                58 Idioma
                                59 Rumores
                                60 Debilidad
                                61 Codicia
                                62 Familia
                                63 Recurso
                                64 Estructura
                                65 Sueño
                                66 Comunidad
                                67 Guerra
                                68 Presagio
                                69 premio
                                70 Destino
                                71 Impulso
                                72 poder
                                73 Memoria
                                74 Ruina
                                75 Misticismo
                                76 rival
                                77 Problema
                                78 Ideas
                                79 Venganza
                                80 Salud
                                81 Compañerismo
                                82 Enemigo
                                83 Religión
                                84 Espíritu
                                85 Fama
                                86 Desolación
                                87 Fuerza
                                88 Conocimiento
                                89 Verdad
                                90 búsqueda
                                91 Orgullo
                                92 Pérdida
                                93 Ley
                                94 camino
                                95 Advertencia
                                96 Relación
                                97 Riqueza
                                98 Inicio
                                99 Estrategia
                                100 suministro";
            Themes = ConvertToSimpleRow(themesData);

            // A ranged line weights its entry by width: "94-99 Maderas" becomes six rows, a 6 in
            // 100 chance, against 1 in 100 for "100 Anomalía". Repeated single lines such as "17
            // Caravana" and "18 Caravana" weight an entry the same way.
            var locationsData = @"1 escondite
                                    2 ruina
                                    3 mina
                                    4 Residuos
                                    5 Sitio_Místico
                                    6 Camino
                                    7 puesto_avanzado
                                    8 pared
                                    9 campo_de_batalla
                                    10 choza
                                    11 primavera
                                    12 guarida
                                    13 Fuerte
                                    14 puente
                                    15 campamento
                                    16 Mojón/Tumba
                                    17 Caravana
                                    18 Caravana
                                    19 Cascada
                                    20 Cascada
                                    21 cueva
                                    22 cueva
                                    23 Pantano
                                    24 Pantano
                                    25 Cienaga
                                    26 Cienaga
                                    27 Barranco
                                    28 Barranco
                                    29 Carretera
                                    30 Carretera
                                    31-32 Árbol
                                    33-34 Estanque
                                    35-36 Campos
                                    37-38 pantano
                                    39-40 posición
                                    41-42 Rápidos
                                    43-44 Pase
                                    45-46 Sendero
                                    47-48 claro
                                    49-50 Liso
                                    51-52 Cresta
                                    53-54 Acantilado
                                    55-56 Arboleda
                                    57-58 Pueblo
                                    59-60 Moro
                                    61-62 Matorral
                                    63-64 Río_Vado
                                    65-66 Valle
                                    67-68 Bahía/Fiordo
                                    69-70 estribaciones
                                    71-72 lago
                                    73-75 Río
                                    76-79 Bosque
                                    80-83 Costa
                                    84-88 Colina
                                    89-93 Montaña
                                    94-99 Maderas
                                    100 Anomalía";
            // The mixed single and ranged rows are why this table goes through ConvertToSimpleRow;
            // ConvertToResultRow needs a "-" on every row.
            Locations = ConvertToSimpleRow(locationsData);

            // Two numbers per entry throughout. "sombrío" appears at both 17-18 and 21-22, so it
            // matches 4 of 100 rolls through two separate rows.
            var descriptorsData = @"1-2 alto
                                            3-4 Remoto
                                            5-6 Expuesto
                                            7-8 pequeño
                                            9-10 roto
                                            11-12 Diverso
                                            13-14 áspero
                                            15-16 oscuro
                                            17-18 sombrío
                                            19-20 disputado
                                            21-22 sombrío
                                            23-24 Salvaje
                                            25-26 fértil
                                            27-28 Bloqueado
                                            29-30 Antiguo
                                            31-32 Peligroso
                                            33-34 Oculto
                                            35-36 Ocupado
                                            37-38 rico
                                            39-40 grande
                                            41-42 salvaje
                                            43-44 defendido
                                            45-46 Marchito
                                            47-48 Místico
                                            49-50 Inaccesible
                                            51-52 Protegido
                                            53-54 Abandonado
                                            55-56 de ancho
                                            57-58 Falta
                                            59-60 muertos
                                            61-62 Arruinado
                                            63-64 estéril
                                            65-66 Frío
                                            67-68 arruinado
                                            69-70 Bajo
                                            71-72 hermosa
                                            73-74 Abundante
                                            75-76 Exuberante
                                            77-78 Inundado
                                            79-80 Vacío
                                            81-82 Extraño
                                            83-84 Corrupto
                                            85-86 Pacífico
                                            87-88 Olvidado
                                            89-90 Expansivo
                                            91-92 Resuelto
                                            93-94 Denso
                                            95-96 Civilizado
                                            97-98 Desolado
                                            99-100 aislado";
            // Every row here is a range, which ConvertToResultRow requires; a row with no "-" would
            // throw IndexOutOfRangeException on numbers[1].
            LocationDescriptor = ConvertToResultRow(descriptorsData);
            // Four numbers per entry and 25 entries, covering 1 to 100. The text after the first
            // space may hold more than one word, as in "Refugio de".
            var prefixesData = @"1-4 Sombrío
                            5-8 Verde
                            9-12 Lobo
                            13-16 Cuervo
                            17-20 Gris
                            21-24 Madera
                            25-28 Hacha
                            29-32 Gran
                            33-36 Refugio de
                            37-40 Caída
                            41-44 Río
                            45-48 Tormenta
                            49-52 Negro
                            53-56 Duelo
                            57-60 Nuevo
                            61-64 Piedra
                            65-68 Grim
                            69-72 Lost
                            73-76 Montaje
                            77-80 Roca
                            81-84 Escudo
                            85-88 Espada
                            89-92 Escarcha
                            93-96 Destruido
                            97-100 Mecha";
            // These prefixes are the first half of the name built by GetLocationName.
            NamePrefixes = ConvertToResultRow(prefixesData);
            var sufixesData = @"1-4 páramo
                            5-8 vado
                            9-12 peñasco
                            13-16 reloj
                            17-20 esperanza
                            21-24 roja
                            25-28 cresta
                            29-32 piedra
                            33-36 de madera
                            37-40 baja(s)
                            41-44 Blanco
                            45-48 campo
                            49-52 colina
                            53-56 puente
                            57-60 marca
                            61-64 hito
                            65-68 tierra
                            69-72 paso
                            73-76 alto
                            77-80 roca
                            81-84 arroyo
                            85-88 túmulo
                            89-92 lugar
                            93-96 casa
                            97-100 larga";
            // These suffixes are the second half of GetLocationName, which joins them to the
            // prefix with a space.
            NameSufixes = ConvertToResultRow(sufixesData);
            // The text keeps every word after the range, so "Forasteros rechazados" comes back
            // whole; "91-100 Tirar dos veces" alone matches ten rolls.
            string troubleData = @"1-2 Forasteros rechazados
                                        3-4 Descubrimiento peligroso
                                        5-6 presagios terribles
                                        7-8 Desastre natural
                                        9-10 Viejas heridas reabiertas
                                        11-12 Objeto importante perdido
                                        13-14 Alguien es capturado
                                        15-16 fenómeno misterioso
                                        17-18 Rebelión contra un líder
                                        19-20 Paria vengativo
                                        21-22 Asentamiento rival
                                        23-24 La naturaleza contraataca
                                        25-26 Falta alguien
                                        27-28 La producción se detiene
                                        29-30 Misteriosos asesinatos
                                        31-32 La deuda vence
                                        33-34 Liderazgo injusto
                                        35-36 Accidente desastroso
                                        37-38 En alianza con el enemigo
                                        39-40 Los asaltantes se aprovechan de los débiles
                                        41-42 Pasado maldito
                                        43-44 Un inocente es acusado
                                        45-46 Corrompido por magia oscura
                                        47-48 Aislado por clima brutal
                                        49-50 Las provisiones son escasas
                                        51-52 La enfermedad se vuelve loca
                                        53-54 Los aliados se vuelven enemigos
                                        55-56 El ataque es inminente
                                        57-58 Caravana perdida
                                        59-60 Oscuro secreto revelado
                                        61-62 Expedición urgente
                                        63-64 Cae un líder
                                        65-66 Familias en conflicto
                                        67-68 Liderazgo incompetente
                                        69-70 Belicismo imprudente
                                        71-72 Bestia a la caza
                                        73-74 Traicionado desde dentro
                                        75-76 Tregua rota
                                        77-78 Guarida colérica
                                        79-80 Conflicto con el primogénito
                                        81-82 Ruta comercial bloqueada
                                        83-84 En el fuego cruzado
                                        85-86 Extraño causa discordia
                                        87-88 Evento importante amenazado
                                        89-90 Tradición peligrosa
                                        91-100 Tirar dos veces";
            LocationTrouble = ConvertToResultRow(troubleData);
            // Range widths grow from 3 to 11, so later entries are likelier: "79-89 Ataque con
            // precisión." matches 11 rolls. The last range's upper bound of 101 lies past 100, and
            // a roll of 100 still falls inside it.
            string combatData = @"1-3 Obligar a una rendición.
                                    4-6 Coordinar con aliados.
                                    7-9 Reunir refuerzos.
                                    10-13 Apoderarse de algo o de alguien.
                                    14-17 Provocar una respuesta imprudente.
                                    18-21 Intimidar o asustar.
                                    22-25 Revela una verdad sorprendente.
                                    26-29 Cambiar el enfoque a alguien o algo más.
                                    30-33 Destruir algo, o dejarlo inservible.
                                    34-39 Tomar una acción decisiva.
                                    40-45 Reforzar defensas.
                                    46-52 Prepara una acción.
                                    53-60 Usa el terreno para ganar ventaja.
                                    61-68 Aprovechar la ventaja de un arma o habilidad.
                                    69-78 Crear una oportunidad.
                                    79-89 Ataque con precisión.
                                    90-99 Ataque con potencia.
                                    100-101 Tomar una acción completamente inesperada";
            CombatActions = ConvertToResultRow(combatData);
        }

        /// <summary>
        /// The table is built on every call. Its rows cover the whole d100, 1 to 100.
        /// </summary>
        public string GetFailIdea()
        {
            // Rows are in ascending order and do not overlap, so each roll maps to one line: a
            // roll of 30 lies in 24-32 and gives "Something of value is lost or destroyed."
            var rows = new List<ResultRow>
            {
                new ResultRow(1,5, "A person or community you trusted loses faith in you, or acts against you."),
                new ResultRow(6,9, "A person or community you care about is exposed to danger."),
                new ResultRow(10,16, "You are separated from something or someone."),
                new ResultRow(17,23, "Your action has an unintended effect."),
                new ResultRow(24,32, "Something of value is lost or destroyed."),
                new ResultRow(33,41, "The current situation worsens:"),
                new ResultRow(42,50, "A new danger or foe is revealed."),
                new ResultRow(51,59, "It causes a delay or puts you at a disadvantage."),
                new ResultRow(60,68, "It is harmful."),
                new ResultRow(69,77, "It is stressful."),
                new ResultRow(78,85, "A surprising development complicates your quest."),
                new ResultRow(86,90, "It wastes resources."),
                new ResultRow(91,94, "It forces you to act against your best intentions."),
                new ResultRow(95,100, "A friend, companion, or ally is put in harm’s way (or you are, if alone).")
            };
            // Uses the range overload, so a roll outside every row returns an empty string rather
            // than throwing.
            return RandomSelect(rows);
        }

        /// <summary>
        /// Exact-number lookup over the 100 parsed rows; the SimpleRow overload of RandomSelect
        /// handles the case where no row matches.
        /// </summary>
        public string GetAction()
        {
            return RandomSelect(Actions);
        }
        public string GetTheme()
        {
            return RandomSelect(Themes);
        }
        /// <summary>
        /// A roll of 74 matches one of the rows made from "73-75 Río" and returns "Río".
        /// Underscores in entries such as "Sitio_Místico" are returned unchanged.
        /// </summary>
        public string GetLocation()
        {
            return RandomSelect(Locations);
        }
        /// <summary>
        /// Range lookup; a roll of 18 falls in 17-18 and returns "sombrío".
        /// </summary>
        public string GetLocationDescription()
        {
            return RandomSelect(LocationDescriptor);
        }
        /// <summary>
        /// A roll of 95 falls in 91-100 and returns the text "Tirar dos veces" like any other
        /// entry.
        /// </summary>
        public string GetLocationTrouble()
        {
            return RandomSelect(LocationTrouble);
        }
        /// <summary>
        /// Range lookup over the combat table; a roll of 50 falls in 46-52.
        /// </summary>
        public string GetCombatAction()
        {
            return RandomSelect(CombatActions);
        }

        /// <summary>
        /// Makes two separate rolls, one for each table, and joins them with a single space. Rolls
        /// of 10 and 50 give "Lobo" (9-12) and "colina" (49-52), so the result is "Lobo colina". If
        /// either lookup misses, its part is empty and the result starts or ends with the space.
        /// </summary>
        public string GetLocationName()
        {
            return RandomSelect(NamePrefixes) + " " + RandomSelect(NameSufixes);
        }

        /// <summary>
        /// Field initializers run before the constructor body wherever they sit in the class, so
        /// these empty lists exist first and the constructor then replaces each one with its parsed
        /// table.
        /// </summary>
        private List<SimpleRow> Actions = new List<SimpleRow>();
        private List<SimpleRow> Themes = new List<SimpleRow>();
        private List<SimpleRow> Locations = new List<SimpleRow>();
        private List<ResultRow> LocationDescriptor = new List<ResultRow>();
        private List<ResultRow> NamePrefixes = new List<ResultRow>();
        private List<ResultRow> NameSufixes = new List<ResultRow>();
        private List<ResultRow> LocationTrouble = new List<ResultRow>();
        private List<ResultRow> CombatActions = new List<ResultRow>();
        /// <summary>
        /// Turns "n text" and "a-b text" lines into SimpleRows, one for each number covered, in the
        /// order of the lines. A number part that is not an integer makes int.Parse throw
        /// FormatException out of the constructor.
        /// </summary>
        private List<SimpleRow> ConvertToSimpleRow(string rawData)
        {
            var table = new List<SimpleRow>();
            // Splitting on CR and on LF gives one row a line whatever the source's line endings,
            // and drops empty entries. Leading spaces from the verbatim string's indentation are
            // trimmed next.
            var rows = rawData.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            // Lines are consumed from the front, so the table keeps the text's order. Find relies
            // on that order when two rows would share a number, because the first one wins.
            while (rows.Count > 0)
            {
                string nextRow = rows[0];
                // Only spaces are trimmed; a tab left on a line would stay in the number or the
                // text.
                nextRow = nextRow.Trim(' ');
                // A line with no space gives -1 and Substring throws.
                int firstSpace = nextRow.IndexOf(' ');
                // Everything before the first space is the number part; the rest, including any
                // later spaces, is the text.
                string numberFirst = nextRow.Substring(0, firstSpace);

                if (numberFirst.Contains('-')) // This row has several chances
                {
                    // For "31-32 Árbol", numbers is ["31","32"].
                    var numbers = numberFirst.Split('-');
                    int fromNumber = int.Parse(numbers[0]);
                    int toNumber = int.Parse(numbers[1]);
                    // Adds one row for each number from fromNumber to toNumber inclusive, so 31
                    // and 32 both get "Árbol". If fromNumber is larger than toNumber, the loop
                    // adds nothing.
                    for (int i = fromNumber; i <= toNumber; i++)
                        table.Add(new SimpleRow(i, nextRow.Substring(firstSpace + 1)));
                }
                else // Normal Row
                {
                    // A single number gives exactly one row.
                    int per = int.Parse(numberFirst);
                    string txt = nextRow.Substring(firstSpace + 1);
                    table.Add(new SimpleRow(per, txt));
                }
                rows.RemoveAt(0);
            }
            return table;
        }

        /// <summary>
        /// Keeps one ResultRow per line, with inclusive bounds taken from the range. The range is
        /// not expanded, so a wide range is still a single entry.
        /// </summary>
        private List<ResultRow> ConvertToResultRow(string rawData)
        {
            var table = new List<ResultRow>();
            var rows = rawData.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            while (rows.Count > 0)
            {
                string nextRow = rows[0].Trim(' ');
                int firstSpace = nextRow.IndexOf(' ');
                string numberFirst = nextRow.Substring(0, firstSpace);
                // The text is everything after the first space, so "21-22 Asentamiento rival"
                // keeps both words.
                string text = nextRow.Substring(firstSpace + 1);
                var numbers = numberFirst.Split('-');
                // Bounds are stored as written, with no check on their order, on overlaps or on
                // gaps; Find relies on the table's own layout.
                table.Add(new ResultRow(int.Parse(numbers[0]), int.Parse(numbers[1]), text));
                rows.RemoveAt(0);
            }
            return table;
        }
        /// <summary>
        /// Range lookup: when a roll matches no row, Find returns null, the .Text access throws,
        /// and the catch turns that into an empty string. The roll is taken outside the try, so an
        /// exception from Dices.rollD100 still propagates.
        /// </summary>
        private string RandomSelect(List<ResultRow> rows)
        {
            int roll = Dices.rollD100();
            try
            {
                return Find(roll, rows).Text;
            }
            catch (Exception)
            {
                return "";
            }
        }
        private ResultRow Find(int roll,List<ResultRow> rows)
        {
            // List.Find returns the first row, in list order, whose inclusive bounds contain the
            // roll, or null when none do. In the fail table, a roll of 40 matches only 33-41.
            return rows.Find(x => x.minPer <= roll && x.maxPer >= roll);
        }

        /// <summary>
        /// Unlike the ResultRow overload there is no catch here, so a roll with no matching row
        /// makes Find return null and throws NullReferenceException. The tables parsed here cover 1
        /// to 100 completely.
        /// </summary>
        private string RandomSelect(List<SimpleRow> rows)
        {
            int roll = Dices.rollD100();
            return Find(roll, rows).Text;
        }
        /// <summary>
        /// Returns the first row whose number equals the roll, or null if there is none.
        /// </summary>
        private SimpleRow Find(int roll, List<SimpleRow> rows)
        {
            return rows.Find(x => x.Percentage == roll);
        }
        /// <summary>
        /// One table line as an inclusive range; both minPer and maxPer themselves match, so 1-5
        /// covers five rolls. The parameterless constructor leaves both bounds at 0 and Text empty,
        /// a row that no roll from 1 upward can match.
        /// </summary>
        private class ResultRow
        {
            public ResultRow() { }
            public ResultRow(int min, int max, string text)
            {
                minPer = min;
                maxPer = max;
                Text = text;
            }
            public int minPer;
            public int maxPer;
            public string Text = "";
        }
        /// <summary>
        /// One number and its text; a ranged line in a simple table produces several of these with
        /// the same Text.
        /// </summary>
        private class SimpleRow
        {
            public SimpleRow()
            {

            }
            public SimpleRow(int percentage, string txt)
            {
                Percentage = percentage;
                Text = txt;
            }
            public int Percentage;
            public string Text = "";
        }
    }
}
