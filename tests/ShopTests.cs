/*
 * Opens the shop in the quieted endless level with u and sets the points, then clicks buttons by
 * label. It checks what each purchase changes and what it costs. From these tests: BulletDamage
 * costs 50, Explosive Bullets costs 200 and can be bought only once, and Max Health costs 30. A
 * click with too few points, or at a limit, changes nothing.
 */
using UnityEngine;
using Xunit;

public class ShopTests {
	static Upgrades OpenShop(float points) {
		Arena.Load(1);
		Arena.Quiet();
		Engine.Step();
		Arena.Key("u");
		Upgrades shop = Arena.Shop;
		shop.points = points;
		return shop;
	}

	[Fact]
	public void UOpensTheShopAndFreezesTimeBuyingTakesTheCostAndEscapeCloses() {
		Upgrades shop = OpenShop(60);
		Assert.True(shop.upgradesOn);
		Assert.Equal(0, Time.timeScale);
		Assert.True(Arena.Drew("[button] BulletDamage"));
		Arena.Click("BulletDamage");
		// One purchase raises BulletDamage to 2 and takes 50 of the 60 points.
		Assert.Equal(2, shop.BulletDamage);
		Assert.Equal(10, shop.points);
		Arena.Click("Explosive Bullets");
		// Ten points are not enough for explosive bullets, so neither the flag nor the points
		// change.
		Assert.False(shop.explosiveBullets);
		Assert.Equal(10, shop.points);
		Arena.Key("escape");
		Assert.False(shop.upgradesOn);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void PricesAndLimits() {
		Upgrades shop = OpenShop(224);
		// A bullet per shot needs at least its price.
		Arena.Click("A 1 bullet per shot");
		Assert.Equal(1, shop.shotgunUpgrades);
		shop.points = 225;
		// At 224 points the count stays at 1. At exactly 225 it rises to 2 and the points drop to
		// 0.
		Arena.Click("A 1 bullet per shot");
		Assert.Equal(2, shop.shotgunUpgrades);
		Assert.Equal(0, shop.points);
		// Explosive bullets are bought once.
		shop.points = 400;
		Arena.Click("Explosive Bullets");
		Arena.Click("Explosive Bullets");
		Assert.True(shop.explosiveBullets);
		// The second click is refused without charging, so 400 − 200 leaves 200.
		Assert.Equal(200, shop.points);
		// The fire rate stops at its maximum.
		shop.numberOfFireDelayUpgrades = 13;
		Arena.Click("Speed of Fire");
		Assert.Equal(13, shop.numberOfFireDelayUpgrades);
		Assert.Equal(200, shop.points);
		// Max Health raises the player's cap.
		Arena.Click("Max Health");
		// The cap goes from 10 to 11 and 30 points are taken.
		Assert.Equal(11, GameObject.Find("Player").GetComponent<Health>().maxHealth);
		Assert.Equal(170, shop.points);
	}
}
