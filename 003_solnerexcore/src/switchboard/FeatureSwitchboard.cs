/*
 * Keeps the open or closed state of named features as reported by the session, with a version
 * counter that changes on every edit. Start registers the message listeners and OnDestroy removes
 * them. The full list is asked for only after Start has run and a caller has used Request, and
 * only while the session is initialized, nothing is loaded and no load is pending. A full list
 * replaces the table and single open or close messages patch it. A disconnect empties the table so
 * the next Connected message can ask again.
 */
using System;
using System.Collections.Generic;
using solnerex.core.data.async;
using solnerex.core.session;
using solnerex.core.switchboard.messages;
using UnityEngine;

namespace solnerex.core.switchboard {
    public class FeatureSwitchboard : MonoBehaviour, IVersionedModel, IAsyncData {
        /// <summary>
        /// Lookups ignore case, so "Foo" and "foo" share one entry; the stored Name keeps the
        /// spelling of the last message that set it.
        /// </summary>
        private readonly Dictionary<String, FeatureStatus> features =
            new Dictionary<String, FeatureStatus>(
                StringComparer.OrdinalIgnoreCase);

        private SessionProvider session;
        /// <summary>
        /// started guards requestIfNeeded, since session is only assigned in Start; loading stops a
        /// second request going out while one is unanswered.
        /// </summary>
        private Boolean started = false, requested = false, loading = false;
        private ulong version = 1;

        public struct FeatureStatus {
            public readonly string Name;
            public readonly Boolean Open;

            public FeatureStatus(String name, bool open) {
                Name = name;
                Open = open;
            }
        }

        /// <summary>
        /// Names never reported count as closed: GetStatus("x") on an empty table returns Name "x"
        /// with Open false, without adding an entry.
        /// </summary>
        public FeatureStatus GetStatus(String feature) {
            FeatureStatus result;
            if (!features.TryGetValue(feature, out result)) {
                result = new FeatureStatus(feature, false);
            }

            return result;
        }

        private void Start() {
            session = Finder.FindOrThrow<SessionProvider>();
            session.AddListener<AllFeatureStatuses_v2>(statuses);
            session.AddListener<FeatureIsOpen>(openFeature);
            session.AddListener<FeatureIsClosed>(closeFeature);
            session.AddListener<SessionProvider.Disconnected>(disconnect);
            session.AddListener<SessionProvider.Connected>(requestIfNeeded);
            started = true;
            requestIfNeeded();
        }

        private void OnDestroy() {
            if (session != null) {
                session.RemoveListener<AllFeatureStatuses_v2>(statuses);
                session.RemoveListener<FeatureIsOpen>(openFeature);
                session.RemoveListener<FeatureIsClosed>(closeFeature);
                session.RemoveListener<SessionProvider.Disconnected>(
                    disconnect);
                session.RemoveListener<SessionProvider.Connected>(
                    requestIfNeeded);
            }
        }

        public bool Initialized { get; private set; }

        /// <summary>
        /// Closed entries are applied after open ones, so a name in both lists ends closed. loading
        /// is left set; Initialized alone blocks further requests until a disconnect.
        /// </summary>
        private void statuses(AllFeatureStatuses_v2 msg) {
            features.Clear();
            version++;

            foreach (var feature in msg.Open) {
                modifyFeature(feature.FeatureName, true);
            }

            foreach (var feature in msg.Closed) {
                modifyFeature(feature.FeatureName, false);
            }

            Initialized = true;
        }

        private void openFeature(FeatureIsOpen msg) {
            // Only messages for the running platform apply. These patches are not gated on
            // Initialized, so any that arrive before the full list are wiped by its Clear.
            if (Application.platform == msg.Platform) {
                modifyFeature(msg.Feature.FeatureName, true);
            }
        }

        private void closeFeature(FeatureIsClosed msg) {
            if (Application.platform == msg.Platform) {
                modifyFeature(msg.Feature.FeatureName, false);
            }
        }

        private void modifyFeature(String name, Boolean open) {
            features[name] = new FeatureStatus(name, open);
            version++;
        }

        /// <summary>
        /// Resetting loading as well as Initialized lets the Connected listener send a fresh
        /// request.
        /// </summary>
        private void disconnect() {
            features.Clear();
            Initialized = false;
            loading = false;
            version++;
        }

        public ulong Version {
            get { return version; }
        }

        void IAsyncData.Request() {
            requested = true;
            requestIfNeeded();
        }

        private void requestIfNeeded() {
            if (!Initialized && requested && started && session.Initialized &&
                !loading) {
                loading = true;
                session.Write(new GetFeatureStatuses_v2());
            }
        }
    }
}
