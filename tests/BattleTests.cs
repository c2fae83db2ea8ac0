/*
 * Fight replies are built as JSON text from nested helpers, with Card and Hit inside Round and all
 * of them inside Fight, and handed to StartBossFight. StartBossFight makes that text the answer to
 * userEnterCrossing and taps from the main page to the boss row's fight. Each test then passes
 * conditions to game.Run, which are checked as frames run, and reads the text of game.Screen().
 * The first test samples every check during the fight, filing screen lines, floating numbers, card
 * HP changes and buff positions under BattleField.CurRound, and asserts on them once the result
 * page shows. The other two wait for the result page and check what a win or a loss shows there.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// A stage's boss fight: the campaign row's fight button, the fight played by BattleField, and the result page.
public class BattleTests
{
	/// <summary>
	/// Builds one card entry keyed by its site, with level, skill level, attack 100 and defense 80
	/// fixed. For example, Card(12, 1001, 200, 4, 0) gives
	/// "4":{"UseStatus":0,"Site":4,"ID":12,"CID":1001,...,"HP":200}, and the caller joins entries
	/// with commas.
	/// </summary>
	static string Card(int id, int cid, int hp, int site, int use = 1)
	{
		return "\"" + site + "\":{\"UseStatus\":" + use + ",\"Site\":" + site + ",\"ID\":" + id + ",\"CID\":" + cid + ",\"Level\":1,\"SkillLevel1\":1,\"Attack\":100,\"Defense\":80,\"HP\":" + hp + "}";
	}

	/// <summary>
	/// DID names the hit card by its ID and Hp is its HP afterwards. more is pasted in just before
	/// the closing brace, so it must be empty or start with a comma, like the Crit flag in the
	/// first test.
	/// </summary>
	static string Hit(int did, int harm, int hp, string more = "")
	{
		return "{\"DID\":" + did + ",\"Harm\":" + harm + ",\"Hp\":" + hp + more + "}";
	}

	/// <summary>
	/// Hits are keyed from 1 in the order given, so two hits give DCards {"1":...,"2":...}. AID is
	/// the ID of the acting card.
	/// </summary>
	static string Round(int roundNow, int aid, int csid, params string[] hits)
	{
		string d = string.Join(",", hits.Select((h, i) => "\"" + (i + 1) + "\":" + h));
		return "{\"RoundNow\":" + roundNow + ",\"AID\":" + aid + ",\"CSID\":" + csid + ",\"DCards\":{" + d + "}}";
	}

	/// <summary>
	/// Rounds are keyed from 0 in the order given. attack and defense are comma-joined Card entries
	/// and reward is a whole JSON object. more is pasted in after reward, so it must be empty or
	/// start with a comma.
	/// </summary>
	static string Fight(int win, string attack, string defense, string reward, string more, params string[] rounds)
	{
		string r = string.Join(",", rounds.Select((x, i) => "\"" + i + "\":" + x));
		return "{\"Win\":" + win + ",\"attackCards\":{" + attack + "},\"defenseCards\":{" + defense + "},\"round\":{" + r + "},\"reward\":" + reward + more + "}";
	}

	// Signs in with stage 1 cleared, opens chapter 1 and taps the boss row's fight button; the reply carries the fight.
	static void StartBossFight(TestGame game, string fighting, System.Action signedIn = null)
	{
		// Rewrites the canned sign-in reply on disk so that stage 1 is cleared with its boss
		// beaten and stage 2 is the open one; the last check expects the fight request for stage
		// 2.
		string login = Path.Combine(game.Replies, "logIn.json");
		JsonObject user = JsonNode.Parse(File.ReadAllText(login)).AsObject();
		user["userCrossing"] = JsonNode.Parse("{\"1\":{\"MapInfoID\":1,\"Complete\":100,\"BossDefeated\":1},\"2\":{\"MapInfoID\":2}}");
		File.WriteAllText(login, user.ToJsonString());
		// A nonzero boss count lets the fight go on to userEnterCrossing; CampaignTests shows a
		// count of 0 stopping before it.
		game.Reply("userCrossing.getCrossingBossCount", "{\"result\":\"Succeed\",\"BossCount\":\"3\"}");
		game.Reply("userCrossing.userEnterCrossing", "{\"result\":\"Succeed\",\"Fighting\":" + fighting + "}");
		game.SignIn("cMainPageList");
		// Runs after sign-in and before any tap, so game data changed here is already in place
		// when the fight starts.
		signedIn?.Invoke();
		game.Host.Wait(1);
		// The taps follow the screens. The map's JIN_RU comes first, then QU_XIAO turns down the
		// offer to jump to the latest stage. That leaves the stage list with its Zhan button,
		// whose tap sends the request that returns the fight.
		Assert.True(game.Run(() => game.Screen().Contains("JIN_RU"), 3, "tap MainPageInfo/menu_renwu"), game.Screen());
		game.Host.Wait(1);
		Assert.True(game.Run(() => game.Screen().Contains("ChuangGuan_ToLast"), 3, "tap JIN_RU"), game.Screen());
		Assert.True(game.Run(() => game.Screen().Contains("\"Zhan\""), 3, "tap QU_XIAO"), game.Screen());
		Assert.True(game.Run(() => game.Screen().Contains("BattleField"), 3, "tap Zhan"), game.Screen());
		Assert.Contains("Option=userCrossing Method=userEnterCrossing params=[\"2\"]", File.ReadAllText(game.Log));
	}

	// The floating numbers on the screen, as "texture:characters".
	static IEnumerable<string> Numbers(string screen)
	{
		// Each match is a run of consecutive lines of the form ImageNum/texture/character. Group 1
		// keeps the texture of the run's last line, and the inner pattern collects one character
		// per line. For example, four NormalAttack lines with the characters -, 1, 2 and 0 give
		// "NormalAttack:-120".
		foreach (Match m in Regex.Matches(screen, @"(?:\s+ImageNum/(\w+)/.\r?\n)+"))
		{
			yield return m.Groups[1].Value + ":" + string.Concat(Regex.Matches(m.Value, @"/(.)\r?\n").Select(c => c.Groups[1].Value));
		}
	}

	[Fact]
	public void ABossFightPlaysRoundByRoundAndEndsAtItsLastRound()
	{
		using (TestGame game = new TestGame())
		{
			// The attack side has card 1 at site 1 with 500 HP and card 2 at site 4 with 400 HP.
			// The defense side has card 11 at site 1 with 300 HP and card 12 at site 4 with 200 HP
			// and UseStatus 0. The five round entries are, in order: an attack by card 1, a
			// two-target skill by card 11, a heal of card 11 by card 12 (180 up to 280), a
			// critical kill of card 12 and a kill of card 11.
			string fight = Fight(1, Card(1, 1001, 500, 1) + "," + Card(2, 1002, 400, 4),
				Card(11, 1002, 300, 1) + "," + Card(12, 1001, 200, 4, 0),
				"{\"Gold\":true,\"AddGold\":80}", ",\"SkillTigger\":{\"1\":2}",
				Round(1, 1, 0, Hit(11, 120, 180)),
				Round(1, 11, 1, Hit(1, 150, 350), Hit(2, 150, 250)),
				Round(2, 12, 21, Hit(11, 100, 280)),
				Round(2, 2, 0, Hit(12, 200, 0, ",\"Crit\":1")),
				Round(3, 1, 0, Hit(11, 280, 0)));
			// Card 1002 (card 2) carries skill 131, which buffs every card of its side before the first round.
			StartBossFight(game, fight, () =>
			{
				GameDataMng.GameInfo.CardAllInfo[1002].OrgSkill1 = 131;
				GameDataMng.GameInfo.CardSkill[131] = new OneSkillInfo { ID = 131, Name = "SKILL_131", Effect = 10 };
			});

			// seen files the screen's lines and floating numbers under the round that was current
			// when they showed. hps records a card's HP only when it changes, so it lists the
			// successive values. Positions go into Vector2 sets, which drops z, and they compare
			// by exact Equals.
			Dictionary<int, HashSet<string>> seen = new Dictionary<int, HashSet<string>>();
			Dictionary<string, List<int>> hps = new Dictionary<string, List<int>>();
			HashSet<Vector2> buffAt = new HashSet<Vector2>(), cardsAt = new HashSet<Vector2>();
			// CurRound is 0 before the first entry and then counts the entries played, so here it
			// ends at 5. lastRound keeps the last value read while BattleField still existed.
			int lastRound = -1;
			bool ended = game.Run(() =>
			{
				string screen = game.Screen();
				GameObject go = GameObject.Find("BattleField");
				// Once BattleField is gone, the condition turns true only when the result page
				// shows; until then every check returns false, so sampling goes on.
				if (go == null)
				{
					return screen.Contains("FightResultMeths");
				}
				lastRound = go.GetComponent<BattleField>().CurRound;
				if (!seen.ContainsKey(lastRound))
				{
					seen[lastRound] = new HashSet<string>();
				}
				foreach (string line in screen.Split('\n'))
				{
					string t = line.Trim();
					// Unquoted lines lose a trailing number, so the effect objects checked below
					// match by name alone.
					seen[lastRound].Add(t.Contains("\"") ? t : Regex.Replace(t, @"\d+$", string.Empty));
				}
				seen[lastRound].UnionWith(Numbers(screen));
				foreach (BattleCard card in go.GetComponentsInChildren<BattleCard>().Where(c => c.card != null))
				{
					if (!hps.ContainsKey(card.name))
					{
						hps[card.name] = new List<int>();
					}
					if (hps[card.name].Count == 0 || hps[card.name].Last() != card.hp)
					{
						hps[card.name].Add(card.hp);
					}
					// Own card positions are taken only before the first entry, which is when the
					// buffs are shown.
					if (card.isMyCard && lastRound == 0)
					{
						cardsAt.Add(card.transform.localPosition);
					}
				}
				// Only BattleField's direct children are searched for buff effects.
				for (int i = 0; i < go.transform.childCount; i++)
				{
					Transform child = go.transform.GetChild(i);
					if (child.name.StartsWith("BattlePage/buff"))
					{
						buffAt.Add(child.localPosition);
					}
				}
				return false;
			}, 40);
			Assert.True(ended, game.Screen());
			// There are five round entries, giving one value of CurRound for each entry after the
			// starting 0.
			Assert.Equal(5, lastRound);

			// Before the first round: the buff on each card of card 2's side, with its value.
			Assert.Contains("BuffNum:dtk10p", seen[0]);
			// Equal sets mean a buff sat at every own card's starting position and nowhere else.
			Assert.Equal(cardsAt, buffAt);
			// An attack: the attacker's effect, the one flying over, the hit, the damage.
			Assert.Contains("Round \"HUI_HE 1\"", seen[1]);
			Assert.Contains("BattlePage/attack_bu", seen[1]);
			Assert.Contains("BattlePage/fly_bu", seen[1]);
			Assert.Contains("BattlePage/hit_bu", seen[1]);
			Assert.Contains("NormalAttack:-120", seen[1]);
			// A skill on two cards: its banner and both damages.
			Assert.Contains("Skill \"SKILL_1\"", seen[2]);
			Assert.Contains("NormalAttack:-150", seen[2]);
			// A heal.
			Assert.Contains("Round \"HUI_HE 2\"", seen[3]);
			Assert.Contains("Skill \"SKILL_21\"", seen[3]);
			Assert.Contains("BattlePage/cure", seen[3]);
			Assert.Contains("Number_09:100", seen[3]);
			// A critical hit that kills.
			Assert.Contains("BattlePage/hit_gong", seen[4]);
			Assert.Contains("BattlePage/critical_bg", seen[4]);
			Assert.Contains("CriticalAttack:-200", seen[4]);
			Assert.Contains("Round \"HUI_HE 3\"", seen[5]);
			Assert.Contains("NormalAttack:-280", seen[5]);

			// Card 11 starts at 300, is hit for 120 down to 180, is healed to 280 and is then
			// killed by 280. The skill round in which it acts leaves its HP unchanged, so no value
			// is added for that round.
			Assert.Equal(new[] { 300, 180, 280, 0 }, hps["Boss: 1"]);
			Assert.Equal(new[] { 200, 0 }, hps["Defender: 4"]);
			// Cards 1 and 2 each lose 150 to the skill and nothing else.
			Assert.Equal(new[] { 500, 350 }, hps["Attack: 1"]);
			Assert.Equal(new[] { 400, 250 }, hps["Attack: 4"]);
		}
	}

	[Fact]
	public void AWonFightShowsItsGainsReplaysAndGoesOn()
	{
		using (TestGame game = new TestGame())
		{
			// A one-round win in which card 1 deals card 11's whole 300 HP; the reward is gold 80
			// and exp 12.
			StartBossFight(game, Fight(1, Card(1, 1001, 500, 1), Card(11, 1002, 300, 1),
				"{\"Gold\":true,\"AddGold\":80,\"Exp\":true,\"AddExp\":12}", string.Empty, Round(1, 1, 0, Hit(11, 300, 0))));
			Assert.True(game.Run(() => game.Screen().Contains("Title \"Result\""), 6), game.Screen());
			string result = game.Screen();
			Assert.Contains("comm/many_star", result);
			Assert.Contains("getV \"FIGHTRESULT_GAINGOLD         80\"", result);
			Assert.Contains("getV \"FIGHTRESULT_GAINEXP         12\"", result);
			// The advisor appears only after a loss, as the next test checks.
			Assert.DoesNotContain("JunShiZhuYan", result);

			// Battle_Again plays the same fight from its first round banner, and it ends on the
			// result page again.
			Assert.True(game.Run(() => game.Screen().Contains("Round \"HUI_HE 1\""), 2, "tap Battle_Again"), game.Screen());
			Assert.True(game.Run(() => game.Screen().Contains("NormalAttack"), 4), game.Screen());
			Assert.True(game.Run(() => !game.Screen().Contains("BattlePage") && game.Screen().Contains("FightResultMeths"), 6), game.Screen());

			// QUE_DING leaves the result page for the stage list with the boss row.
			Assert.True(game.Run(() => !game.Screen().Contains("FightResultMeths"), 2, "tap " + MLString.QUE_DING), game.Screen());
			Assert.Contains("StageListItemBoss", game.Screen());
		}
	}

	[Fact]
	public void ALostFightShowsTheAdviceAndTheLosses()
	{
		using (TestGame game = new TestGame())
		{
			StartBossFight(game, Fight(0, Card(1, 1001, 500, 1), Card(11, 1002, 300, 1),
				"{\"Gold\":true,\"AddGold\":-20,\"Exp\":true,\"AddExp\":3}", string.Empty, Round(1, 11, 0, Hit(1, 500, 0))));
			Assert.True(game.Run(() => game.Screen().Contains("Title \"Result\""), 6), game.Screen());
			string result = game.Screen();
			Assert.DoesNotContain("comm/many_star", result);
			Assert.Contains("zhuyan \"JunShiZhuYan\"", result);
			// The attacker's 680 against the boss's 480 is the closest kind of loss.
			Assert.Contains("zhuyanDetail \"JunShiZhuYan_XiBai\"", result);
			Assert.Contains("getV \"SUN_SHI_TONG_QIAN         20\"", result);
			Assert.Contains("getV \"FIGHTRESULT_GAINEXP         3\"", result);
			Assert.True(game.Run(() => !game.Screen().Contains("FightResultMeths"), 2, "tap " + MLString.QUE_DING), game.Screen());
			Assert.Contains("StageListItemBoss", game.Screen());
		}
	}
}
