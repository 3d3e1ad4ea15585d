// Stand-in of the game's own web servers, which are not rebuilt: one plain HTTP server on 127.0.0.1
// that answers the URLs the game builds, whatever *.example host they name (the engine stand-in
// points those hosts here). The weather gateway answers from places.txt; the scores server keeps
// its users and each user's best score per stage while it runs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;

public sealed class WebServers : IDisposable
{
	sealed class Place
	{
		public string Name;
		public double LatMin, LatMax, LonMin, LonMax;
		public string Weather;
	}

	readonly HttpListener listener = new HttpListener();
	readonly List<Place> places;
	readonly HashSet<string> users = new HashSet<string>();
	readonly Dictionary<(string, string), int> bestScores = new Dictionary<(string, string), int>();
	readonly object gate = new object();

	public int Port { get; }
	public string Url { get { return "http://127.0.0.1:" + Port + "/"; } }

	public WebServers(int port, string placesFile)
	{
		Port = port;
		places = File.ReadAllLines(placesFile).Where(l => l.Trim().Length > 0 && !l.TrimStart().StartsWith("#")).Select(ParsePlace).ToList();
		listener.Prefixes.Add(Url);
		listener.Start();
		Task.Run(Serve);
	}

	static Place ParsePlace(string line)
	{
		string[] w = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
		int n = w.Length;
		Func<string, double> d = s => double.Parse(s, CultureInfo.InvariantCulture);
		return new Place { Name = string.Join(" ", w.Take(n - 5)), LatMin = d(w[n - 5]), LatMax = d(w[n - 4]), LonMin = d(w[n - 3]), LonMax = d(w[n - 2]), Weather = w[n - 1] };
	}

	/// <summary>A free port on the loopback.</summary>
	public static int FreePort()
	{
		var probe = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		return port;
	}

	async Task Serve()
	{
		while (listener.IsListening)
		{
			HttpListenerContext context;
			try { context = await listener.GetContextAsync(); }
			catch (Exception) { return; }
			string answer = Answer(context.Request.Url.AbsolutePath, context.Request.QueryString);
			byte[] body = Encoding.UTF8.GetBytes(answer ?? "not found");
			context.Response.StatusCode = answer == null ? 404 : 200;
			context.Response.ContentType = "text/plain; charset=utf-8";
			context.Response.OutputStream.Write(body, 0, body.Length);
			context.Response.Close();
		}
	}

	string Answer(string path, System.Collections.Specialized.NameValueCollection q)
	{
		string id = q["facebook_id"] ?? "", stage = q["stage"] ?? "";
		lock (gate)
		{
			switch (path)
			{
				case "/gps/proveedor1.php": return Weather(q["lat"], q["lon"]);
				case "/gps/ip2location.php":
					Place here = places[0];
					return ((here.LatMin + here.LatMax) / 2).ToString(CultureInfo.InvariantCulture) + ";" + ((here.LonMin + here.LonMax) / 2).ToString(CultureInfo.InvariantCulture);
				case "/facebook/request_app_token.php": return "access_token=local-app-token";
				case "/score/validateUser.php": return users.Contains(id) ? "activeUser" : "newUser";
				case "/score/insertUser.php":
					users.Add(id);
					return "ok";
				case "/score/updateScores.php":
					int score, best;
					if (!users.Contains(id) || !int.TryParse(q["score"], out score)) return "error";
					bestScores.TryGetValue((id, stage), out best);
					bestScores[(id, stage)] = Math.Max(best, score);
					return bestScores[(id, stage)].ToString(CultureInfo.InvariantCulture);
				case "/score/getScores.php":
					bestScores.TryGetValue((id, stage), out best);
					return best.ToString(CultureInfo.InvariantCulture);
				default: return null;
			}
		}
	}

	string Weather(string lat, string lon)
	{
		double la, lo;
		if (!double.TryParse(lat, NumberStyles.Float, CultureInfo.InvariantCulture, out la) || !double.TryParse(lon, NumberStyles.Float, CultureInfo.InvariantCulture, out lo)) return "error";
		Place p = places.FirstOrDefault(x => la >= x.LatMin && la <= x.LatMax && lo >= x.LonMin && lo <= x.LonMax);
		return p == null ? "error" : p.Weather;
	}

	public void Dispose() { listener.Close(); }

	public static void Main(string[] args)
	{
		int port = args.Length > 1 && args[0] == "--port" ? int.Parse(args[1]) : 8080;
		using (WebServers servers = new WebServers(port, Path.Combine(AppContext.BaseDirectory, "places.txt")))
		{
			Console.WriteLine("serving the game's web hosts at " + servers.Url + " (play with --web " + servers.Url + "); Enter stops");
			if (Console.ReadLine() == null) System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
		}
	}
}
