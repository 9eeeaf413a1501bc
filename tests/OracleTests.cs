/*
 * Tests Oracle through reflection. Private table fields are read and the Text field of each row is
 * collected, so every random getter can be checked against rows of its own table. The private
 * parsers are called directly on CRLF input, and location names are checked against all prefix and
 * suffix pairs.
 */
using System.Collections;
using System.Reflection;
using ObmeRa.Shared.UrbanShadows;
using Xunit;

namespace ObmeRa.Tests;

public class OracleTests
{
	static readonly Oracle oracle = new Oracle();

	static List<string> Texts(object rows)
	{
		return ((IEnumerable)rows).Cast<object>().Select(r => (string)r.GetType().GetField("Text").GetValue(r)).ToList();
	}

	// The texts of one of the Oracle's parsed tables, read from its private field.
	static List<string> Table(string field)
	{
		return Texts(typeof(Oracle).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(oracle));
	}

	public static TheoryData<string, string> Tables => new()
	{
		{ nameof(Oracle.GetAction), "Actions" },
		{ nameof(Oracle.GetTheme), "Themes" },
		{ nameof(Oracle.GetLocation), "Locations" },
		{ nameof(Oracle.GetLocationDescription), "LocationDescriptor" },
		{ nameof(Oracle.GetLocationTrouble), "LocationTrouble" },
		{ nameof(Oracle.GetCombatAction), "CombatActions" },
	};

	[Theory]
	[MemberData(nameof(Tables))]
	public void EveryCallAnswersARowOfItsOwnTable(string method, string field)
	{
		var texts = Table(field);
		var get = typeof(Oracle).GetMethod(method);

		Assert.True(texts.Count >= 18, $"{field} parsed as {texts.Count} rows");
		// Every row must start and end with a non-space character, which rejects a leftover
		// carriage return or padding from parsing.
		Assert.All(texts, t => Assert.Matches(@"^\S(.*\S)?$", t));
		for (int i = 0; i < 300; i++)
		{
			Assert.Contains((string)get.Invoke(oracle, null), texts);
		}
	}

	[Theory]
	[InlineData("ConvertToSimpleRow")]
	[InlineData("ConvertToResultRow")]
	public void RowsSplitOnCrlfAsOnLf(string parser)
	{
		var parse = typeof(Oracle).GetMethod(parser, BindingFlags.NonPublic | BindingFlags.Instance);

		var rows = Texts(parse.Invoke(oracle, new object[] { "1-1 uno\r\n    2-2 dos y tres\r\n" }));

		Assert.Equal(new[] { "uno", "dos y tres" }, rows);
	}

	[Fact]
	public void ALocationNameJoinsAPrefixAndASuffix()
	{
		var names = Table("NamePrefixes").SelectMany(p => Table("NameSufixes").Select(s => p + " " + s)).ToHashSet();

		// ToHashSet drops repeated joins, so 625 counts only distinct names.
		Assert.Equal(625, names.Count);
		for (int i = 0; i < 300; i++)
		{
			Assert.Contains(oracle.GetLocationName(), names);
		}
	}

	[Fact]
	public void EveryFailIdeaIsASentence()
	{
		for (int i = 0; i < 1000; i++)
		{
			// Each idea must be a single line that starts with a capital A to Z and ends with a
			// period or a colon.
			Assert.Matches(@"^[A-Z][^\n]*[.:]$", oracle.GetFailIdea());
		}
	}
}
