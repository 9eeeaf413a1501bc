/*
 * Plain data holder for a non-player character: name, circle characteristic, description and
 * debts.
 */
using System.Collections.Generic;

namespace ObmeRa.Shared.UrbanShadows;

public class NPC
{
	public FullName FullName { get; set; }
	public Characteristics Circle { get; set; }
	public string Description { get; set; }
	public List<Debt> Debts { get; set; }
}
