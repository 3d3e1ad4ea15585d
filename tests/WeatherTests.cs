using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>The stand-in of the game's web servers, started on a loopback port for the tests that need it.</summary>
public sealed class ServersFixture : IDisposable
{
	public readonly WebServers Servers = new WebServers(WebServers.FreePort(), Path.Combine(AppContext.BaseDirectory, "places.txt"));
	public void Dispose() { Servers.Dispose(); }
}

/// <summary>Weather by location: where the phone is, the gateway's answer, what the game keeps and shows.</summary>
public class WeatherTests : IClassFixture<ServersFixture>
{
	readonly string web;

	public WeatherTests(ServersFixture fixture) { web = fixture.Servers.Url; }

	/// <summary>A first start, then twice to the store and back: the second time the Loader updates the weather.</summary>
	static Session ThroughTheLoader(params string[] options)
	{
		Session s = new Session().Start(options);
		s.Type("wait 6");
		for (int i = 0; i < 2; i++)
			s.Type("tap Menu/Home/Buttons/Store/StoreButton", "wait 6", "tap Store/ButtonBack", "wait 6");
		Assert.Equal("MenuiPhone5", Engine.SceneName);
		return s;
	}

	[Fact]
	public void TheLoaderStoresTheGatewaysWeatherForWhereThePhoneIs()
	{
		using Session oslo = ThroughTheLoader("--web", web, "--location", "59.9,10.7");
		Assert.Equal(1, PlayerPrefs.GetInt("LocationServices"));
		Assert.Equal("1", PlayerPrefs.GetString("WeatherType"));
		Assert.Equal(1, GameControl.weatherType);
	}

	[Fact]
	public void WithoutLocationNetworkOrAKnownPlaceTheWeatherIsClear()
	{
		using Session off = ThroughTheLoader("--web", web, "--no-location");
		Assert.Equal(0, PlayerPrefs.GetInt("LocationServices"));
		Assert.Equal("0", PlayerPrefs.GetString("WeatherType"));

		using Session nowhere = ThroughTheLoader("--web", web, "--location", "-33.9,18.4");
		Assert.Equal(1, PlayerPrefs.GetInt("LocationServices"));
		Assert.Equal("0", PlayerPrefs.GetString("WeatherType"));

		using Session offline = ThroughTheLoader("--web", web, "--location", "59.9,10.7", "--offline");
		Assert.Equal("0", PlayerPrefs.GetString("WeatherType"));
	}
}
