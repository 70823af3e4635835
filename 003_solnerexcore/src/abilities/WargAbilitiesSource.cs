/*
 * Loads the ability catalogue from the server over the session and exposes it as a read-only,
 * versioned dictionary. Request only records interest, and requestIfNeeded sends
 * GetAllAbilitiesList once every condition holds, so it is retried on each Connected event. The
 * AllAbilitiesFound reply is turned into components through the factory and stored by initialize,
 * which ends loading. Disconnected wipes the data so the next connection loads it again.
 */
#region

using System;
using System.Collections.Generic;
using solnerex.core.abilities.messages.incoming;
using solnerex.core.attributes;
using solnerex.core.data.async;
using solnerex.core.data.providers;
using solnerex.core.match;
using solnerex.core.session;
using UnityEngine;

#endregion

namespace solnerex.core.abilities
{
	public class WargAbilitiesSource : VersionedModel, IAbilitySource
	{
		private readonly SessionProvider sessionProvider;
		private readonly IAbilityFactory factory;
		private readonly VersionedMap<AbilityID, AbilityComponent> data;
		/// <summary>
		/// Handed out by Data in place of the writable map, so callers cannot change the stored
		/// abilities.
		/// </summary>
		private readonly ReadOnlyDictionary<AbilityID, AbilityComponent> _Data;

		/// <summary>
		/// Set by Request and never reset, not even by clear, so a request made once is repeated
		/// automatically after every reconnect.
		/// </summary>
		private bool requested;
		private bool loading;
		private bool initialized;

		public WargAbilitiesSource(SessionProvider sessionProvider, IAbilityFactory factory)
		{
			if (sessionProvider == null)
				throw new ArgumentNullException("SessionProvider can't be null.");
			if (factory == null)
				throw new ArgumentNullException("AbilityFactory can't be null.");

			this.sessionProvider = sessionProvider;
			this.factory = factory;

			data = new VersionedMap<AbilityID, AbilityComponent>();
			_Data = new ReadOnlyDictionary<AbilityID, AbilityComponent>(data);

			// Disconnect clears, and connect retries the request; together they reload the
			// catalogue on each new session.
			sessionProvider.AddListener<SessionProvider.Disconnected>(clear);
			sessionProvider.AddListener<SessionProvider.Connected>(requestIfNeeded);

			sessionProvider.AddListener<AllAbilitiesFound>(initialize);
		}

		#region IAbilityFactory implementation

		public AbilityComponent Create(AbilityID abilityID, ReadOnlyAttributes attributes)
		{
			return factory.Create(abilityID, attributes);
		}

		#endregion

		#region Session Handling

		protected void clear()
		{
			// Goes through the property so markDirty fires only if the value really changes.
			Initialized = false;
			loading = false;

			data.Clear();
		}

		#endregion

		#region Initialize

		private void initialize(AllAbilitiesFound message)
		{
			var parsedAbilities = new Dictionary<AbilityID, AbilityComponent>();

			foreach (Tuple<AbilityID, IAttribute[]> ability in message.Abilities)
			{
				ReadOnlyAttributes attributes = new ReadOnlyAttributes(ability.Item2);
				AbilityComponent component = Create(ability.Item1, attributes);

				// Keyed by the component's own AbilityID, not the message's ID; when two entries
				// share an ID the first is kept and the later one is logged and dropped.
				if (parsedAbilities.ContainsKey(component.AbilityID))
					Debug.LogError("Duplicate abilityID: " + component.AbilityID);
				else
					parsedAbilities.Add(component.AbilityID, component);
			}

			initialize(parsedAbilities);
		}

		protected void initialize(IDictionary<AbilityID, AbilityComponent> newData)
		{
			// Replaces the whole map in one call, so readers never see a mix of the old and new
			// catalogues.
			data.Set(newData);

			Initialized = true;
			loading = false;
		}

		#endregion

		#region IAbilitySource implementation

		#region Loading

		public void Request()
		{
			requested = true;
			requestIfNeeded();
		}

		private void requestIfNeeded()
		{
			// All four must hold: for example, a Request made before the session is initialized
			// sends nothing and waits for the Connected event to call this again.
			if (requested && !loading && !Initialized && sessionProvider.Initialized)
			{
				loading = true;
				sessionProvider.Write(new messages.outgoing.GetAllAbilitiesList());
			}
		}

		#endregion

		#region IAsyncData implementation

		public bool Initialized
		{
			get { return initialized; }
			protected set
			{
				if (initialized != value)
				{
					initialized = value;
					markDirty();
				}
			}
		}

		#endregion

		#region IAsyncData<T> implementation

		public ReadOnlyDictionary<AbilityID, AbilityComponent> Data
		{
			get
			{
				// Throws until the first AllAbilitiesFound reply has been stored, and again after
				// a disconnect.
				assertInitialized();
				return _Data;
			}
		}

		#endregion

		#region IVersionedModel

		public override ulong Version
		{
			// The two are added so that a change to either the flag or the map's contents changes
			// the reported version.
			get { return base.Version + data.Version; }
		}

		#endregion

		private void assertInitialized()
		{
			if (!Initialized)
				throw new InvalidOperationException("Not Initialized!");
		}
		#endregion
	}
}
