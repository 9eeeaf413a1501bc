/*
 * Lists the moves in the same order as the MovementsService list. There are six basic, four
 * faction and three debt moves, then three moves for each of ten archetypes, 43 in all. Values run
 * from 0 to 42 in declaration order.
 */
namespace ObmeRa.Shared.UrbanShadows
{
    /// <summary>
    /// One member for each move of the catalogue in MovementsService.
    /// </summary>
    public enum MovementIDs
    {
        EscapeASituation, UnleashAnAttack, PersuadeAnNPC, FigureSomeoneOut, MisleadDistractOrTrick, LetItOut,
        HitTheStreets, PutAFaceToAName, InvestigateAPlaceOfPower, DropAName,
        CashInADebt, DoSomeoneAFavor, RefuseToHonorADebt,
        /// <summary>
        /// Each archetype group lists two archetype moves and then its dramatic move, which matches
        /// their TypeOfMovement in the catalogue.
        /// </summary>
        HunterKillingMachine, HunterSafeHouse, HunterLastHunt,
        AwakenInvestigator, AwakenContacts, AwakenTruthRevealed,
        VeteranWorkshop, VeteranOldFriends, VeteranOneLastJob,
        VampireFeed, VampireMesmerize, VampireTheBeast,
        WolfTransformation, WolfTerritory, WolfHowl,
        SpectreWalkThroughWalls, SpectrePoltergeist, SpectreManifestation,
        MageCastASpell, MageSanctum, MageForbiddenSpell,
        OracleVisions, OracleReadTheFate, OracleProphecy,
        FairFaerieBargain, FairGlamour, FairCallOfTheCourt,
        CorruptedDemonicForm, CorruptedContract, CorruptedPayThePrice
    }
}
