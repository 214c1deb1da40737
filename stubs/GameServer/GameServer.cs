// Plain stand-in for the game's server (not the real one): a small HTTP server on 127.0.0.1 that keeps the players' uploads.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Threading;

// Every request is a POST with a JSON body; every answer is JSON computed from what players uploaded.
//   /login    {"playerId":n}  -> {"playerId":id,"isGM":0|1[,"playerInfo":"<last uploaded record>"]}  (id 0 gets a new id)
//   /logout   <the player's record, PlayerSession.GetUpLoadingPlayInfo()>  -> {"playerId":id}
//   /nickname {"playerId":n,"nickName":s}  -> {"result":1}
//   /recharge {"playerId":n,"rechargeId":i,"rechargeTime":s,"isSuccess":0|1}  -> {"result":1}
//   /resetgm  {"playerId":n}  -> {"result":1}
//   /rank     {"playerId":n}  -> {"top20":[{"rankNumber":r,"nickName":s,"score":MaxCount}..],"myRankNumber":r|0,"allPlayerCount":c}
//   /redbag   {"playerId":n}  -> {"top20":[{"redEnvelopeRankNumber":r,"nickName":s,"redEnvelopeCount":CollectionCount}..],"myRankNumber":r|0,"allPlayerCount":c}
// Players are kept in memory; env GAME_SERVER_DATA names a JSON file to load at Start and save after each change.
public static class GameServer
{
	class Player
	{
		public long Id;
		public string NickName = "";
		public string Record;
		public long Score;
		public long RedBags;
		public bool IsGM;
		public List<object> Recharges = new List<object>();
	}

	static HttpListener listener;
	static Thread thread;
	static Dictionary<long, Player> players;
	static string dataFile;
	static readonly object gate = new object();

	public static void Start(int port)
	{
		Stop();
		dataFile = Environment.GetEnvironmentVariable("GAME_SERVER_DATA");
		players = Load();
		listener = new HttpListener();
		listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
		listener.Start();
		HttpListener current = listener;
		thread = new Thread(() => Serve(current));
		thread.IsBackground = true;
		thread.Start();
	}

	public static void Stop()
	{
		if (listener == null) return;
		listener.Close();
		thread.Join(2000);
		listener = null;
	}

	static void Serve(HttpListener l)
	{
		while (true)
		{
			HttpListenerContext ctx;
			try { ctx = l.GetContext(); }
			catch (Exception) { return; }
			int status = 200;
			string answer;
			try
			{
				string body = new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd();
				lock (gate) answer = Answer(ctx.Request.Url.AbsolutePath.Trim('/'), body);
				if (answer == null) { status = 404; answer = Json(new Dictionary<string, object> { { "error", "unknown path" } }); }
			}
			catch (Exception e)
			{
				status = 400;
				answer = Json(new Dictionary<string, object> { { "error", e.Message } });
			}
			try
			{
				byte[] bytes = Encoding.UTF8.GetBytes(answer);
				ctx.Response.StatusCode = status;
				ctx.Response.ContentType = "application/json; charset=utf-8";
				ctx.Response.ContentLength64 = bytes.Length;
				ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
				ctx.Response.Close();
			}
			catch (Exception) { }
		}
	}

	static string Answer(string path, string body)
	{
		Dictionary<string, object> req = MiniJSON.Json.Deserialize(body) as Dictionary<string, object>;
		if (req == null) throw new Exception("body is not a JSON object");
		Dictionary<string, object> res = new Dictionary<string, object>();
		Player p;
		switch (path)
		{
			case "login":
				p = Find(Number(req, "playerId"));
				res["playerId"] = p.Id;
				res["isGM"] = p.IsGM ? 1 : 0;
				if (p.Record != null) res["playerInfo"] = p.Record;
				break;
			case "logout":
				p = Find(Number(req, "PlayerId"));
				// A record uploaded before the player had an id is kept under the id given now.
				req["PlayerId"] = p.Id.ToString();
				SetRecord(p, Json(req), req);
				res["playerId"] = p.Id;
				break;
			case "nickname":
				p = Find(Number(req, "playerId"));
				p.NickName = Text(req, "nickName");
				res["result"] = 1;
				break;
			case "recharge":
				p = Find(Number(req, "playerId"));
				Dictionary<string, object> recharge = new Dictionary<string, object>();
				recharge["rechargeId"] = Number(req, "rechargeId");
				recharge["rechargeTime"] = Text(req, "rechargeTime");
				recharge["isSuccess"] = Number(req, "isSuccess");
				p.Recharges.Add(recharge);
				res["result"] = 1;
				break;
			case "resetgm":
				p = Find(Number(req, "playerId"));
				p.IsGM = false;
				res["result"] = 1;
				break;
			case "rank":
				return Rank(Number(req, "playerId"), false);
			case "redbag":
				return Rank(Number(req, "playerId"), true);
			default:
				return null;
		}
		Save();
		return Json(res);
	}

	// Only players who uploaded a record are ranked: higher first, earlier id first on a tie.
	static string Rank(long askerId, bool redBag)
	{
		List<Player> ranked = players.Values.Where(x => x.Record != null)
			.OrderByDescending(x => redBag ? x.RedBags : x.Score).ThenBy(x => x.Id).ToList();
		List<object> top20 = new List<object>();
		for (int i = 0; i < ranked.Count && i < 20; i++)
		{
			Dictionary<string, object> row = new Dictionary<string, object>();
			row[redBag ? "redEnvelopeRankNumber" : "rankNumber"] = i + 1;
			row["nickName"] = ranked[i].NickName;
			row[redBag ? "redEnvelopeCount" : "score"] = redBag ? ranked[i].RedBags : ranked[i].Score;
			top20.Add(row);
		}
		Dictionary<string, object> res = new Dictionary<string, object>();
		res["top20"] = top20;
		res["myRankNumber"] = ranked.FindIndex(x => x.Id == askerId) + 1;
		res["allPlayerCount"] = ranked.Count;
		return Json(res);
	}

	// The known player with this id; otherwise a new one (keeping the id if it had one).
	static Player Find(long id)
	{
		Player p;
		if (id > 0 && players.TryGetValue(id, out p)) return p;
		p = new Player();
		p.Id = id > 0 ? id : (players.Count == 0 ? 1 : players.Keys.Max() + 1);
		players[p.Id] = p;
		return p;
	}

	static void SetRecord(Player p, string record, Dictionary<string, object> fields)
	{
		p.Record = record;
		p.NickName = Text(fields, "PlayerName");
		p.Score = Number(fields, "MaxCount");
		p.RedBags = Number(fields, "CollectionCount");
	}

	// The game writes numbers as text ("MaxCount":"120"); either form is read. Absent gives 0.
	static long Number(Dictionary<string, object> d, string key)
	{
		object v;
		if (!d.TryGetValue(key, out v) || v == null) return 0;
		return (long)double.Parse(v.ToString(), System.Globalization.CultureInfo.InvariantCulture);
	}

	static string Text(Dictionary<string, object> d, string key)
	{
		object v;
		return d.TryGetValue(key, out v) && v != null ? v.ToString() : "";
	}

	static string Json(object o)
	{
		return JsonSerializer.Serialize(o, new JsonSerializerOptions { Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping });
	}

	static Dictionary<long, Player> Load()
	{
		Dictionary<long, Player> loaded = new Dictionary<long, Player>();
		if (string.IsNullOrEmpty(dataFile) || !File.Exists(dataFile)) return loaded;
		Dictionary<string, object> data = MiniJSON.Json.Deserialize(File.ReadAllText(dataFile)) as Dictionary<string, object>;
		foreach (object o in (List<object>)data["players"])
		{
			Dictionary<string, object> d = (Dictionary<string, object>)o;
			Player p = new Player();
			p.Id = Number(d, "playerId");
			p.IsGM = Number(d, "isGM") == 1;
			if (d.ContainsKey("record") && d["record"] != null)
			{
				string record = d["record"].ToString();
				SetRecord(p, record, MiniJSON.Json.Deserialize(record) as Dictionary<string, object>);
			}
			p.NickName = Text(d, "nickName");
			if (d.ContainsKey("recharges")) p.Recharges = (List<object>)d["recharges"];
			loaded[p.Id] = p;
		}
		return loaded;
	}

	static void Save()
	{
		if (string.IsNullOrEmpty(dataFile)) return;
		List<object> list = new List<object>();
		foreach (Player p in players.Values)
		{
			Dictionary<string, object> d = new Dictionary<string, object>();
			d["playerId"] = p.Id;
			d["nickName"] = p.NickName;
			d["isGM"] = p.IsGM ? 1 : 0;
			d["record"] = p.Record;
			d["recharges"] = p.Recharges;
			list.Add(d);
		}
		Dictionary<string, object> data = new Dictionary<string, object>();
		data["players"] = list;
		File.WriteAllText(dataFile, Json(data));
	}
}
