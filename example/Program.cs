/*
 * Runs an Urban Shadows and a Dungeon World controller, printing each RollMessage they raise as
 * player, text, result and a damage mark. Both create a sheet first and then roll. The Urban
 * Shadows run also raises Blood and builds the full players JSON before printing them, and the end
 * prints an oracle action and an NPC motive.
 */
using EvraTro.DW;
using EvraTro.US;
using ObmeRa.Shared;
using ObmeRa.Shared.DW;
using ObmeRa.Shared.UrbanShadows;

// A caller's part: create a controller, subscribe to ShowRol and call it.
EventHandler<RollMessage> print = (sender, msg) => Console.WriteLine($"{msg.PlayerName}: {msg.CustomMessage} [{msg.Result}{(msg.isDamage ? ", daño" : "")}]");

var us = new USMainController();
us.ShowRol += print;
await us.CreateASheetFor_as_("Ana", AvailableArchetypes.Hunter);
await us.RequestRoll(MovementsService.Reference.GetMovement(MovementIDs.UnleashAnAttack), RollTypes.DW_Simple);
// Cobrar una deuda sets no Roll in the catalogue, so its HasRoll is false.
await us.RequestRoll(MovementsService.Reference.GetMovement(MovementIDs.CashInADebt), RollTypes.DW_Simple);
await us.StatPlusOneClicked(Characteristics.Blood);
await us.RequestFullPlayersJson();
Console.WriteLine($"Sangre: {us.GetBonus(Characteristics.Blood)}, FullJson: {us.FullJson.Length} caracteres");

var dw = new DWMainController(new DWPlayer());
dw.ShowRol += print;
await dw.CreateASheetFor_as_("Bea", DWClasses.DW_Fighter);
await dw.RequestRoll(DWMovementsService.DWMovsReference.GetMovement(DWMovementIDs.DW_HackAndSlash), RollTypes.DW_Adventage);
await dw.RequestRawRol(dw.Player, new List<DiceTypes> { DiceTypes.d6, DiceTypes.d8 });

Console.WriteLine($"Oráculo: {new Oracle().GetAction()}");
Console.WriteLine($"PNJ: {new NPCManager().Gimme(NPCManager.NPCFields.motive)}");
