/*
 * Supplies random pairs of first name and surname. The constructor copies a fixed first-name list
 * into Names with repeats removed. GimeNames then picks, for each requested entry, one first name
 * from Names and one surname from Surnames, each chosen on its own, so a name or a whole pairing
 * can come up more than once in a batch. Surnames is rebuilt from its literal on every read and is
 * not deduplicated.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ObmeRa.Shared.UrbanShadows
{
    public class NamesService
    {
        /// <summary>
        /// Public and settable, so a caller can replace the pool after construction; GimeNames
        /// reads whatever list is here at call time. If the list is empty, rnd.Next(0) returns 0
        /// and the indexer throws ArgumentOutOfRangeException.
        /// </summary>
        public List<string> Names { get; set; } = new List<string>();

        public NamesService()
        {
            // Distinct drops repeated spellings such as the second "Abby" or "Akai", so each first
            // name has the same chance however many times NamesRaw lists it. This replaces the
            // empty list from the property initializer.
            Names = NamesRaw.Distinct().ToList();
        }
        /// <summary>
        /// Builds a new list on every read; only the constructor reads it.
        /// </summary>
        private List<string> NamesRaw
        {
            get
            {
                return new List<string> {
                    "Abby","Akai","Binh","Vadim","Pavel","Yolanda","Brittney","Morgan","Sally","Mary Joe","Helen","Elizabeth","Florence","Galina",
                    "Mabel","Rose","Lara","Cora","Josephine","Georgia","Chin","Jane","Anastasia","Ayako","Cameron","Onya","Abby","Emerald","Ginger","Harper",
                    "Nala","Sabrina","Elena","Victoria","Julie","Piper","Lana","Ashley","Akhil","Marissa","Bosede","Tara","Ajit","Masika","Marie","Fátima","Lena",
                    "Julie","Elise","Chloe","Emma","Emilija","Peter","Oscar","Lawrence","Abioye","Frederick","Aravind","Leroy","Hugh","Alice","Leslie","Percy","Alex",
                    "Lakshmana","Morris","Keung","Jitinder","Matthew","Chetana","Amanda","Felix","Jake","Claud","Steve","Simon","Christopher","Dayo","Akua Jerome",
                    "Augustus","Conrad","Akai","Aran","Hiro","Ichiro","Jing","Ronin","Katya","Faraji","Pierre","Tam","Lukas","Noah","Theo",
                    "Jonas","Dominic","Diego","Jack","William","Tanvir","Leon","Neema","Elias","Arthur","Jaoquin","Carter","Samual","Logan","Jacob.",
                    "Anders","Brenda","Carmen","Christian","Dana","Habib","Junot","Kareem","Lee","Lucia","Mani","Matt","Mel","Robin","Roxanne","Suze","Tori","Trent","Vanessa",
                    "Vic","Alisa","Anthony","Cam","Cleo","Cole","Datu","Devon","Galina","Hairi","Hans","Julius","Kim","Kirsten","Laasya","Lara",
                    "Miguel","Philip","Rashid, Veronica","Ava","Brianna","Cesar","Chiko","Chloe","Connor","Dylan","Elliot","Fahim","Fiona","Lucas","Maeve",
                    "Manuel","Nora","Rachel","Roman","Salomé","Su-mi","Vicente, Yaki","Abimbola","Amanda","Anwar","Beatrice","Bianca","Christopher",
                    "Elora","Eugene","Flaco","Ilyas","Jason","Jessica","Marcus","Moriko","Patty","Paul","Samuel","Sarah","Sean","Solomon","Susan","Argent","Babar",
                    "Barnaby","Cash","Casper","Doyle","Eve","Gilly","Hamish","Isa","Jezebel","Jun","Lina","Mishka","Nat","Rory","Sabine","Sai","Taryn","Zachariah",
                    "Daniel","Dodona","Elijah","George","Hala","Humphrey","Joaquin","Joel","Jonathon","Kami,Khan,Malachi","Maria","Martha","Maximus","Olivia",
                    "Penelope","Pythia","Saira","Sonam","Bert","Cathy","Clarita","Clark","Davis","Emily","Eric","Grace","Grey Light","Hiro","Isabelle","Joy",
                    "Karl","Mohammed","Moises","Monica","Patricia","Rebecca","Thomas","Yuri","Charlotte","Dakota","Ellis","Guillermo","Han","Holland","Jek",
                    "Kalan","Luna","Morris","Mbawe","Norman","Ophelia","Sadik","Tatenda","Wermund","Alfred","Alma","Catarina","Dawa","Fahad","Father Luke",
                    "Iris","Jake","Jeremiah","Kaito","Kyo","Lana","Landon","Latifah","Nabhi","Nadia","Ophelia","Shiro","Tamali","Yuina","Adel","Ash","Bilal",
                    "Clara","Cleopatra","Damon","Danielle","Hadier","Isa","Joseph","Klaus","Leanne","Marta","Maximillian","Monique","Nathaniel","Orion","Reginald",
                    "Salim","Zoe","Alejandro","Bartholomew","Beth","Constance","Danuta","David","Emma","Frank","Joanne","Jose","Julie","Kimiko","Leo","Mahinder",
                    "Michelle","Regis","Skylar","Tabitha","Terry","Yakub","Ailea","Alanna","Andrés","Brandon","Calvin","Christine","Desmond","Hugo","Jocelyn",
                    "June","Krista","Laura","Marlowe","Miranda","Randall","Vincent","Vivian","Wesley","Wraith","Zoha"};
            }
        }

        /// <summary>
        /// Unlike NamesRaw, this list is not passed through Distinct, so a surname listed twice
        /// would be twice as likely. A fresh list is made on each get.
        /// </summary>
        public List<string> Surnames
        {
            get
            {
                return new List<string>
                {
                    "Jensen", "Nyman", "Bayer", "O’Sullivan", "Ahmed", "Dawson", "Schneider", "Aliyev", "Bolkvadze", "Jeon","Kozlov","Brown",
                    "Davis", "Anderson", "Harris", "Alonso", "Thomson", "Lovric", "Johansen", "García", "Martínez", "Robinson", "Niemi", "DeBoer",
                    "Clark", "Rodríguez", "Lewis", "Costa", "Walker", "Patel", "Moshe", "Young", "Hernández", "Watanabe", "Flores", "Romero", "Wright",
                    "López", "Díaz", "Mercier", "Dey", "Scott", "Green", "Carter", "Omer", "Pérez", "Edwards", "Stewart", "Sánchez", "Reed",
                    "Leon", "Cook", "Morgan", "Eriksson", "Babayev", "Brooks", "Sanders", "Zhōu", "Dubois", "Bennett", "Matsui", "Gruber", "Berger",
                    "Dupont", "Crawford", "Gāo", "Boyd", "Novikov", "Ferguson", "Mohammed", "Long", "Yim", "Petrov", "Petridis", "Cohen", "Shibata",
                    "Nakagawa", "Ali", "Marino", "Han", "Yu", "Khan", "Cruz", "De Luca", "Vázquez", "Rivera", "Wong", "Ximénez", "Silva", "Blanchette."
                };
            }
        }

        /// <summary>
        /// Returns exactly amount pairs; zero or a negative amount skips the loop and returns an
        /// empty list. Each pick is uniform over the current counts and does not depend on the
        /// picks before it.
        /// </summary>
        public List<FullName> GimeNames(int amount = 5)
        {
            Random rnd = new Random();
            var rvalue = new List<FullName>();
            for (int i = 0; i < amount; i++)
            {
                // Next(n) returns 0 to n-1, which is always a valid index; with 5 names, pos is
                // one of 0 to 4.
                int pos = rnd.Next(Names.Count);
                // Surnames is read twice in each iteration, here and in the indexer on the next
                // line, and each read builds its own list; both lists hold the same items in the
                // same order, so pos2 points to the same surname in both.
                int pos2 = rnd.Next(Surnames.Count);
                rvalue.Add(new FullName { Name = Names[pos], Surname = Surnames[pos2] });
            }
            return rvalue;
        }
    }

    /// <summary>
    /// Holds one generated pair; both parts are nullable, but GimeNames always sets both from the
    /// lists.
    /// </summary>
    public class FullName
    {
        public string? Name { get; set; }
        public string? Surname { get; set; }
    }
}
