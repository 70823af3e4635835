/*
 * Tests the card rendering parts by running engine frames and reading where the RendererManager
 * draws each card. playmat resets the engine and builds entities, a renderer manager and the
 * playmat parts with n cards; at reads a card's rendered position through the manager field that
 * playmat sets. The tests cover an eased card move, slot layout in a pile, choosing a group
 * animation by pattern, a curve motion with its sounds, and a tint, pip anchor and billboard, plus
 * the lookup of global transforms by pattern.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using pie.animation;
using pie.renderer.configData;
using pie.undobundle;
using playmat.code.cake.components;
using solnerex.core.account;
using solnerex.core.animation;
using solnerex.core.data.composition;
using solnerex.core.layout;
using solnerex.core.match;
using solnerex.core.match.data;
using solnerex.core.rendererManagement;
using UnityEngine;
using Xunit;

public class CardRenderingTests
{
	RendererManager manager;

	List<EntityComponent> playmat(int cards)
	{
		EngineHost.Reset();
		var go = new GameObject("playmat");
		EntityStore store = go.AddComponent<EntitiesProvider>().Entities;
		manager = go.AddComponent<RendererManager>();
		go.AddComponent<PlaymatProvider>();
		go.AddComponent<PieClickAndDragPile>();
		for (int i = 0; i < cards; i++)
			store.Add(new EntityID("c" + i), new AccountID("p1"), null);
		return store.Values.ToList();
	}

	Vector3 at(EntityComponent card)
	{
		// The renderer's position, which may differ from where the entity's pile places it.
		return manager.Cards[card].Transform.position;
	}

	[Fact]
	public void CardMoveEasesTheCardToItsPlaceAndGoes()
	{
		var cards = playmat(1);
		var pile = new GameObject("pile").AddComponent<DiscardEntityPlayArea>();
		pile.transform.position = new Vector3(3f, 0f, 0f);
		pile.AddEntities(cards);
		var move = new GameObject("move").AddComponent<CardMove>();
		// Eases the card from the origin to the pile at x = 3 over one second.
		move.Play(cards[0], new GlobalTransform(Vector3.zero, Quaternion.identity, Vector3.one), 1f);

		EngineHost.RunFrame(0.75f);
		// Matches easeInOutSine from 0 to 3 at 0.75: 3 * (1 - cos(0.75π)) / 2 ≈ 2.561.
		Assert.Equal(3f * (1f - Mathf.Cos(0.75f * Mathf.PI)) / 2f, at(cards[0]).x, 4);
		Assert.True(manager.Cards[cards[0]].Show);
		EngineHost.RunFrame(0.25f);
		Assert.Equal(new Vector3(3f, 0f, 0f), at(cards[0]));
		// Unity's == gives true for a destroyed object, so the move has removed itself on arrival.
		Assert.True(move == null);
		EngineHost.RunFrame();
		// The card is hidden one frame after the move ends.
		Assert.False(manager.Cards[cards[0]].Show);
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void PileKeepsEachCardInOneSlot(bool useSlots)
	{
		var cards = playmat(5);
		var pile = new GameObject("pile").AddComponent<DiscardEntityPlayArea>();
		// Five cards for three slots, so slots are shared.
		pile.GetComponent<LayoutArea>().MaxSlots = 3;
		// The theory expects the same layout with and without UseSlots.
		Harness.Set(pile, "UseSlots", useSlots);
		pile.AddEntities(cards);
		EngineHost.RunFrame();

		for (int frame = 0; frame < 3; frame++)
		{
			EngineHost.RunFrame();
			// Slots sit at -0.63, 0 and 0.63; c3 shares 0.63 and c4 shares -0.63. Checking three
			// frames shows cards keep their slot rather than being placed again.
			Assert.Equal(new[] { -0.63, 0, 0.63, 0.63, -0.63 }, cards.Select(c => Math.Round(at(c).x, 2)));
		}
	}

	[Fact]
	public void GroupAnimationPicksTheMostSpecificPatternAndMovesCardsToItsAnchors()
	{
		var cards = playmat(2);
		// Each prefab is registered by name, with spaces turned to hyphens, and has two anchors at
		// (i, words.Length); for "attack damage" that is y = 13.
		Func<string, GroupAnimatorProvider.GroupAnimationData> pattern = words =>
		{
			var prefab = new GameObject(words.Replace(' ', '-'));
			EngineHost.RegisterResource(prefab.name, prefab);
			var animator = prefab.AddComponent<GroupAnimator>();
			var anchors = new List<Transform>();
			for (int i = 0; i < 2; i++)
			{
				anchors.Add(new GameObject("anchor").transform);
				anchors[i].SetParent(prefab.transform);
				anchors[i].position = new Vector3(i, words.Length, 0f);
			}
			Harness.Set(animator, "anchors", anchors);
			return new GroupAnimatorProvider.GroupAnimationData { pattern = words, groupAnimatorPrefab = animator };
		};
		var go = new GameObject("provider");
		// Unity runs Awake only on activation, so the provider sees its patterns when go becomes
		// active at 851.
		go.SetActive(false);
		var provider = go.AddComponent<GroupAnimatorProvider>();
		Harness.Set(provider, "groupAnimators", new[] { pattern("attack"), pattern("attack damage") });
		go.SetActive(true);

		// The stack's top is "damage"; "attack damage" wins over "attack", and the clone's name
		// lists the words.
		GroupAnimator group = provider.GetAnimatorFor(new Stack<string>(new[] { "attack", "block", "damage" }));
		Assert.Equal("attack-damage(Clone)[attack block damage]", group.name);
		group.SetContents(cards.ToArray());
		EngineHost.RunFrame();

		Assert.Equal(new Vector3(0f, 13f, 0f), at(cards[0]));
		Assert.Equal(new Vector3(1f, 13f, 0f), at(cards[1]));
		// Turning off the second anchor hides card 1 on the next frame.
		group.transform.GetChild(1).gameObject.SetActive(false);
		EngineHost.RunFrame();
		Assert.False(manager.Cards[cards[1]].Show);
	}

	[Fact]
	public void CurveMotionFollowsItsPathAndPlaysEachSoundOnce()
	{
		var cards = playmat(1);
		var go = new GameObject("curve");
		go.AddComponent<Animation>().clip = new AnimationClip { frameRate = 10f };
		// whoosh keeps its default frame; thud plays at frame 10 of a clip at ten frames a second.
		go.AddComponent<PathPlayAudio>().Sound = "whoosh";
		var thud = go.AddComponent<PathPlayAudio>();
		thud.Sound = "thud";
		thud.PlayAtFrame = 10;
		var motion = go.AddComponent<CurveMotion>();
		// Path is read after CurveMotion is added, which puts it on the object.
		go.GetComponent<Path>().Points = new[] { Vector3.zero, new Vector3(0f, 2f, 0f), Vector3.zero };
		var log = new System.IO.StringWriter();
		var stderr = Console.Error;
		// Sounds are logged to stderr; it is restored in finally even when an assert fails.
		Console.SetError(log);
		try
		{
			motion.Initialize(cards[0], new GlobalTransform(new Vector3(-2f, 0f, 0f), Quaternion.identity, Vector3.one));
			motion.Register();
			motion.Play();
			EngineHost.RunFrame(0.5f);
			// Half a second in, the card is at (-1, 1, 0), past the first point of its path.
			Assert.Equal(new Vector3(-1f, 1f, 0f), at(cards[0]));
			Assert.DoesNotContain("thud", log.ToString());
			// Three more frames of 0.5 s each.
			EngineHost.RunFrames(3, 0.5f);
		}
		finally { Console.SetError(stderr); }

		Assert.Equal(Vector3.zero, at(cards[0]));
		Assert.True(motion.Completed && cards[0].TryGetOne<MoveConfig>().InMotion);
		// Splitting on the text gives one more part than there are matches, so each sound played
		// once.
		Assert.Equal(1, log.ToString().Split("Play whoosh").Length - 1);
		Assert.Equal(1, log.ToString().Split("Play thud").Length - 1);
	}

	[Fact]
	public void TintPipAnchorsAndBillboardReachTheirTargets()
	{
		EngineHost.Reset();
		var go = new GameObject("card");
		var particles = new GameObject("particles");
		particles.transform.SetParent(go.transform);
		particles.AddComponent<ParticleSystem>();
		var renderer = particles.AddComponent<Renderer>();
		// The tint type is looked up by name in RendererManager's assembly.
		go.AddComponent(typeof(RendererManager).Assembly.GetType("MinSpecEffectColorTint"));
		go.SendMessage("SetColors", Color.black);
		// SetColors reaches the tint, which colours the particle renderer of the child object.
		Assert.Equal(Color.black, renderer.material.GetColor("_TintColor"));

		var pips = new PipVisibilityConfig();
		go.AddComponent<SubscriptionProvider>().Data = new DataComposition(pips);
		go.AddComponent<PipsAnchorPositionController>().EnergyPipAnchor = particles.transform;
		var reference = new GameObject("reference");
		reference.transform.rotation = Quaternion.Euler(30f, 0f, 0f);
		// The billboard must end facing the same way as a reference turned 30 degrees about x.
		Harness.Set(go.AddComponent<PlanarBillboard>(), "referenceObject", reference);
		var bare = new GameObject("no pip config");
		// A controller with no pip config, which must run 120 frames without writing to stderr.
		bare.AddComponent<SubscriptionProvider>().Data = new DataComposition();
		bare.AddComponent<PipsAnchorPositionController>();
		var log = new System.IO.StringWriter();
		var stderr = Console.Error;
		Console.SetError(log);
		EngineHost.RunFrames(120);
		Console.SetError(stderr);
		Assert.Equal("", log.ToString());
		// The controller has copied its anchor into the pip config.
		Assert.Same(particles.transform, pips.EnergyPipAnchor);
		Assert.Equal(reference.transform.forward, go.transform.forward);
	}

	[Fact]
	public void GlobalTransformProviderGivesTheMatchingAnchorOrTheDefault()
	{
		EngineHost.Reset();
		var anchor = new GameObject("anchor").transform;
		anchor.position = new Vector3(5f, 0f, 0f);
		var provider = new GameObject("transforms").AddComponent<GlobalTransformProvider>();
		Harness.Set(provider, "globalTransforms", new[] { new GlobalTransformProvider.GlobalTransformData { pattern = "damage", transform = anchor } });
		Harness.Set(provider, "defaultTransform", new GameObject("default").transform);

		// The stack's top is "attack", yet "damage" further down still finds the anchor.
		Assert.Equal(anchor.position, provider.GetTransformFor(new Stack<string>(new[] { "damage", "attack" })).position);
		// No pattern fits "heal", so the default transform at the origin is given.
		Assert.Equal(Vector3.zero, provider.GetTransformFor(new Stack<string>(new[] { "heal" })).position);
	}
}
