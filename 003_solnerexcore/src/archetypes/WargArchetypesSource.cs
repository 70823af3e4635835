/*
 * Loads the archetype catalogue into a dictionary exposed as All. It prefers a disk cache in the
 * app-data "archetypes" folder and uses the server's copy when the server reports that the cached
 * checksum does not match. A load starts only once Request has been called and the session is
 * initialized; it runs as an enumerator command on the executor and retries up to max_reattempts
 * times, deleting the cache between tries. A disconnect clears the data so the next Connected
 * event reloads, and ArchetypesUpdated messages patch both the dictionary and the on-disk key list
 * and checksum. markDirty is called after each change of state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Security;
using System.Security.AccessControl;
using System.Security.Permissions;

using UnityEngine;

using solnerex.core.archetypes.commands;
using solnerex.core.archetypes.messages;
using solnerex.core.attributes;
using solnerex.core.commands;
using solnerex.core.data.async;
using solnerex.core.errorInfo;
using solnerex.core.protobuf;
using solnerex.core.session;

namespace solnerex.core.archetypes
{
    public class WargArchetypesSource : VersionedModel, IArchetypeSource, IArchetypeFactory
    {
        private readonly SessionProvider sessionProvider;
        /// <summary>
        /// Mutable backing store for All; every load, update and disconnect writes here, and All is
        /// built over it once in the constructor.
        /// </summary>
        private readonly Dictionary<ArchetypeID, ArchetypeComponent> writableAll = new Dictionary<ArchetypeID, ArchetypeComponent>();
        private readonly CommandExecutor executor;
        private readonly IArchetypeFactory factory;
        private readonly IHandleErrorInfo errorHandler;

        private const int DEFAULT_MAX_REATTEMPTS = 3;

        public readonly ReadOnlyDictionary<ArchetypeID, ArchetypeComponent> All;


        private bool initialized;
        public bool Initialized { get { return initialized; } }

        private Command loadCommand;
        /// <summary>
        /// True only while a load command exists and has not completed; disconnect nulls
        /// loadCommand so a later reconnect can start a new load.
        /// </summary>
        private bool loading { get { return loadCommand != null && !loadCommand.Completed; } }

        /// <summary>
        /// Set by Request and never reset, so after a disconnect the next Connected event reloads
        /// without needing another Request.
        /// </summary>
        private bool requested;

        private readonly int max_reattempts = DEFAULT_MAX_REATTEMPTS;


        public WargArchetypesSource(SessionProvider sessionProvider, CommandExecutor executor, IArchetypeFactory factory, IHandleErrorInfo errorHandler = null, int max_reattempts = DEFAULT_MAX_REATTEMPTS)
        {
            this.factory = factory;
            this.executor = executor;
            this.sessionProvider = sessionProvider;
            // A null handler is replaced with an ErrorLogger, so errorHandler is never null where
            // it is used below.
            this.errorHandler = errorHandler == null ? new ErrorLogger() : errorHandler;
            this.max_reattempts = max_reattempts;

            // Connected re-runs loadIfNeeded, so a Request made before the session is up is served
            // as soon as it connects.
            sessionProvider.AddListener<SessionProvider.Connected>(loadIfNeeded);
            sessionProvider.AddListener<SessionProvider.Disconnected>(handle);
            sessionProvider.AddListener<ArchetypesUpdated>(handle);
            


            All = new ReadOnlyDictionary<ArchetypeID, ArchetypeComponent>(writableAll);
        }

        void IAsyncData.Request()
        {
            requested = true;
            loadIfNeeded();
        }
        
        private void loadIfNeeded()
        {
            // All four must hold: a load was requested, none is running, data is not yet loaded,
            // and the session is ready; because both Request and Connected call this, whichever
            // happens last starts the load.
            if (requested && !loading && !Initialized && sessionProvider.Initialized)
            {
                loadCommand = new ExecuteEnumerator(load());
                executor.Execute(loadCommand);
            }
        }

        private IEnumerator load()
        {
            string directory = Paths.AppDataPath("archetypes");
            bool loadFromDiskSucceeded = false;
            int attempts = 0;

            // Each pass reads the disk cache once; with the default of 3, a cache that keeps
            // failing is read at most three times.
            while (!loadFromDiskSucceeded && attempts < max_reattempts)
            {
                ++attempts;
                LoadArchetypesFromDisk loadFromDisk = new LoadArchetypesFromDisk(directory);
                // Pumping the inner enumerator and yielding its steps lets the disk and server
                // loads run across frames inside this one command.
                while (loadFromDisk.MoveNext()) { yield return loadFromDisk.Current; }

                loadFromDiskSucceeded = loadFromDisk.Status().Succeeded;

                if (loadFromDiskSucceeded)
                {
                    // The server receives the disk checksum and reports whether it matched, which
                    // chooses between parsing the cache and replacing it.
                    LoadArchetypesFromServer loadFromServer = new LoadArchetypesFromServer(sessionProvider, loadFromDisk.Checksum);
                    while (loadFromServer.MoveNext()) { yield return loadFromServer.Current; }

                    // If the server query fails, initialized stays false while
                    // loadFromDiskSucceeded stays true, so the loop ends and the exception below
                    // is thrown.
                    if (loadFromServer.Succeeded)
                    {
                        if (loadFromServer.ChecksumMatched)
                        {
                            try
                            {
                                // A parse failure marks the disk load as failed, so the block
                                // below clears partial entries, deletes the cache and tries again.
                                loadFromDisk.ParseInto(writableAll, factory);
                            }
                            catch (Exception e)
                            {
                                loadFromDiskSucceeded = false;
                                Debug.LogException(e);
                            }
                        }
                        else
                        {
                            // The stale cache is removed before the server data is parsed with
                            // this directory and saved into it.
                            tryDelete(directory);

                            loadFromServer.ParseInto(writableAll, factory, directory);
                            // The save is wrapped with OrHandleError(errorHandler) and its outcome
                            // is not checked here; initialized below depends only on
                            // loadFromDiskSucceeded.
                            IFailable saveToDisk = new SaveArchetypesToDisk(directory, loadFromServer.ArchetypesFound).OrHandleError(errorHandler);
                            while (((IEnumerator)saveToDisk).MoveNext()) { yield return ((IEnumerator)saveToDisk).Current; }

                        }

                        initialized = loadFromDiskSucceeded;
                        markDirty();
                    }
                }

                if (!loadFromDiskSucceeded)
                {
                    Debug.LogErrorFormat("Could not load archetypes from disk, removing cache and reattempting.");
                    writableAll.Clear();
                    // When the directory is missing or Delete throws, tryDelete returns false and
                    // yield break ends the enumerator at once, so no further attempt runs and the
                    // exception below is not thrown.
                    if (!tryDelete(directory)) { yield break; }
                    // Waits one frame before the next attempt.
                    yield return null;
                }
            }

            // Reached with initialized false when attempts run out or the server query failed; the
            // exception propagates out of the enumerator to whatever is pumping it.
            if (!initialized)
            {
                throw new Exception(string.Format("Could not write archetypes to disk after {0} attempts, cannot load game.", max_reattempts));
            }
        }

        /// <summary>
        /// Returns true only when the directory existed and was deleted recursively; a missing
        /// directory also returns false.
        /// </summary>
        private static bool tryDelete(string directory)
        {
            if (Directory.Exists(directory))
            {
                try { Directory.Delete(directory, true); return true; }
                catch (Exception e) { Debug.LogException(e); return false; }
            }

            return false;
        }

        /// <summary>
        /// Drops all loaded archetypes and forgets the load command, so the data is rebuilt from
        /// scratch after reconnecting.
        /// </summary>
        private void handle(SessionProvider.Disconnected evt)
        {
            initialized = false;
            writableAll.Clear();
            loadCommand = null;
            markDirty();
        }

        /// <summary>
        /// Applies a server-side change set to both memory and the cache files; ignored until the
        /// first load has finished.
        /// </summary>
        private void handle(ArchetypesUpdated evt)
        {
            if (Initialized)
            {
                GC.Collect();
                ErrorInfo info = ErrorInfo.NONE;

                try
                {
                    string directory = Paths.AppDataPath("archetypes");

                    // The cached key list is read, edited and written back whole; a missing list
                    // aborts the update as an IOException.
                    var keys = ProtobufProcessor.FromDisk<List<solnerex.Protobuf.UUID>>(Path.Combine(directory, "keys"));
                    if (keys == null)
                    {
                        throw new IOException("Unable to load protoKeys from disk");
                    }
                    foreach (var archetypeAdded in evt.Added)
                    {
                        ArchetypeID archetypeID = new ArchetypeID(archetypeAdded.guid.ToGuid());
                        // Known archetypes have their attributes updated in place; only new ones
                        // are created and appended to keys, so keys gets no duplicate entries.
                        if (writableAll.TryGetValue(archetypeID, out ArchetypeComponent archetype))
                        {
                            archetype.UpdateAttributes(archetypeAdded.attributes);
                        }
                        else
                        {
                            // New archetypes are built by the injected factory with attributes
                            // paired with a path named after the ID inside the cache directory.
                            writableAll.Add(archetypeID, factory.Create(archetypeID,
                             new ProtobufAttributes(Path.Combine(directory, archetypeID.ToString()), archetypeAdded.attributes)));

                            keys.Add(archetypeAdded.guid);
                        }
                    }

                    foreach (var archetypeRemoved in evt.Removed)
                    {
                        if (writableAll.TryGetValue(archetypeRemoved, out ArchetypeComponent archetype))
                        {
                            // Clear runs on the component before it leaves the dictionary; an
                            // unknown ID is a no-op for both the dictionary and keys.
                            archetype.Clear();
                        }

                        writableAll.Remove(archetypeRemoved);
                        keys.RemoveAll(key => new ArchetypeID(key.ToGuid()) == archetypeRemoved);
                    }

                    ProtobufProcessor.ToDisk<List<solnerex.Protobuf.UUID>>(keys, Path.Combine(directory, "keys"));
                    // The checksum is written last, so the next startup compares against the
                    // updated data set only once it is all on disk, and refetches otherwise.
                    File.WriteAllText(Path.Combine(directory, "checksum"), evt.Checksum);
                    GC.Collect();
                }
                catch (PathTooLongException ex)
                {
                    // Catch order matters: the specific IOException subtypes must come before
                    // IOException and Exception, and each maps to an invalid-path, no-permission
                    // or unspecific write code.
                    info = new ErrorInfo { Code = ArchetypeErrorCodes.CANT_WRITE_FILE_PATH_INVALID, Exception = ex };
                }
                catch (ArgumentException ex)
                {
                    info = new ErrorInfo { Code = ArchetypeErrorCodes.CANT_WRITE_FILE_PATH_INVALID, Exception = ex };
                }
                catch (DirectoryNotFoundException ex)
                {
                    info = new ErrorInfo { Code = ArchetypeErrorCodes.CANT_WRITE_FILE_PATH_INVALID, Exception = ex };
                }
                catch (FileNotFoundException ex)
                {
                    info = new ErrorInfo { Code = ArchetypeErrorCodes.CANT_WRITE_FILE_PATH_INVALID, Exception = ex };
                }
                catch (NotSupportedException ex)
                {
                    info = new ErrorInfo { Code = ArchetypeErrorCodes.CANT_WRITE_FILE_PATH_INVALID, Exception = ex };
                }
                catch (UnauthorizedAccessException ex)
                {
                    info = new ErrorInfo { Code = ArchetypeErrorCodes.CANT_WRITE_NO_PERMISSION, Exception = ex };
                }
                catch (SecurityException ex)
                {
                    info = new ErrorInfo { Code = ArchetypeErrorCodes.CANT_WRITE_NO_PERMISSION, Exception = ex };
                }
                catch (IOException ex)
                {
                    info = new ErrorInfo { Code = ArchetypeErrorCodes.CANT_WRITE_UNSPECIFIC_EXCEPTION, Exception = ex };
                }
                catch (Exception ex)
                {
                    info = new ErrorInfo { Code = ArchetypeErrorCodes.CANT_WRITE_UNSPECIFIC_EXCEPTION, Exception = ex };
                }

                // Runs whether or not an exception occurred, so changes made to writableAll before
                // a failure are still signalled; on success Handle receives ErrorInfo.NONE.
                markDirty();
                errorHandler.Handle(info);
            }

        }

        /// <summary>
        /// Delegates to the wrapped factory, so this source can be passed wherever an
        /// IArchetypeFactory is needed.
        /// </summary>
        ArchetypeComponent IArchetypeFactory.Create(ArchetypeID archetypeID, attributes.MutableAttributes attributes)
        {
            return factory.Create(archetypeID, attributes);
        }

        ReadOnlyDictionary<ArchetypeID, ArchetypeComponent> IArchetypeSource.All => All ;
    }
}
