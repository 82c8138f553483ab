// Stand-in for the game's Android activity (not this project's code): the ad service, the toast,
// the leaderboard server and the store, reached through AndroidJavaObject.Call. Answers come back
// as the real activity's UnitySendMessage does: a message to the scene's objects.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using UnityEngine;

public class UnityPlayerActivity
{
	public static UnityPlayerActivity current = new UnityPlayerActivity();

	class Row { public string name; public int distance, bounty, bike; }

	List<Row> board = new List<Row>();
	Row player = new Row { name = "Player", bike = 1 };

	/// <summary>The store answers unpaid unless a test sets this.</summary>
	public bool storePays;

	public UnityPlayerActivity() { board.Add(player); }

	public void hideAdmob() { Console.WriteLine("[Android] ad hidden"); }
	public void showAdmob() { Console.WriteLine("[Android] ad shown"); }
	public void ShowTip(string text) { Console.WriteLine("[Android] tip: " + text); }

	/// <summary>Adds a leaderboard row, or updates the row of that name (the player's own one too).</summary>
	public void AddRow(string name, int distance, int bounty, int bike)
	{
		var row = board.FirstOrDefault(r => r.name == name);
		if (row == null) board.Add(row = new Row { name = name });
		row.distance = distance;
		row.bounty = bounty;
		row.bike = bike;
	}

	public void UpdatePlayerName(string name) { player.name = name; }

	public void GetTop5(string mode) { Host.Broadcast("GetScore", Json(Ranked(mode).Take(5), mode)); }
	public void GetUser(string mode) { Host.Broadcast("GetUser", Json(Ranked(mode).Where(r => r == player), mode)); }

	List<Row> Ranked(string mode) { return board.OrderByDescending(r => mode == "1" ? r.bounty : r.distance).ToList(); }

	string Json(IEnumerable<Row> rows, string mode)
	{
		var ranked = Ranked(mode);
		return "[" + string.Join(",", rows.Select(r => "{\"playerName\":" + JsonSerializer.Serialize(r.name) + ",\"rank\":\"" + (ranked.IndexOf(r) + 1)
			+ "\",\"score\":\"" + (mode == "1" ? r.bounty : r.distance) + "\",\"useMoto\":\"" + r.bike + "\"}")) + "]";
	}

	public void StorePurchase(int index, string id) { Pay(index, id); }
	public void payFor360(string callback, string price, string flag) { Pay(0, flag); }
	public void buyCoinsForAlipay(string price, string num, string index) { Pay(int.Parse(index), index); }
	public void startPay(string price, string index) { Pay(int.Parse(index), index); }

	/// <summary>Tells the game to wait, then answers a second later, when the store's own dialog would close.</summary>
	void Pay(int index, string id)
	{
		Console.WriteLine("[Android] store: " + id + (storePays ? " paid" : " not paid"));
		Host.Broadcast("dialog_wait", null);
		Host.Later(1f, () => {
			if (!storePays) Host.Broadcast("dialog_PayFailed", "Payment failed");
			else Host.Broadcast(index < 5 ? "CoinsResult" : "JewelsResult", id);
		});
	}
}
