// Stand-in for the Android platform (Android.Content): the members the plug-in calls. One broadcast bus
// for the process, delivered at once; one in-memory shared-preferences store per name.
using Android.App;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Android.Content
{
    public class Context
    {
        static readonly List<(Context Context, BroadcastReceiver Receiver, IntentFilter Filter)> registered = new();
        static readonly Dictionary<string, SharedPreferences> preferences = new();

        public void RegisterReceiver(BroadcastReceiver receiver, IntentFilter filter)
        {
            lock (registered) registered.Add((this, receiver, filter));
        }

        public void UnregisterReceiver(BroadcastReceiver receiver)
        {
            lock (registered)
                if (registered.RemoveAll(r => r.Context == this && r.Receiver == receiver) == 0)
                    throw new ArgumentException("Receiver not registered: " + receiver);
        }

        /// <summary>
        /// Delivers on the caller's thread before returning, and only to receivers registered at
        /// that moment. Android instead queues the broadcast and runs OnReceive later on the
        /// receiver's main thread.
        /// </summary>
        public void SendBroadcast(Intent intent)
        {
            List<(Context Context, BroadcastReceiver Receiver, IntentFilter Filter)> targets;
            lock (registered) targets = registered.Where(r => r.Filter.HasAction(intent.Action)).ToList();
            foreach (var target in targets)
                target.Receiver.OnReceive(target.Context, intent);
        }

        public void StartActivity(Intent intent)
        {
            ((Activity)Activator.CreateInstance(intent.Component, true)).Start(intent);
        }

        /// <summary>
        /// The mode is ignored and the store lives only in memory for this process, whereas Android
        /// keeps shared preferences in a file that outlasts the process.
        /// </summary>
        public SharedPreferences GetSharedPreferences(string name, FileCreationMode mode)
        {
            lock (preferences)
            {
                if (!preferences.TryGetValue(name, out var store))
                    preferences[name] = store = new SharedPreferences();
                return store;
            }
        }
    }

    public abstract class BroadcastReceiver
    {
        public abstract void OnReceive(Context context, Intent intent);
    }

    public class IntentFilter
    {
        readonly string action;

        public IntentFilter(string action) { this.action = action; }

        public bool HasAction(string action) => this.action == action;
    }

    public class Intent
    {
        internal readonly Dictionary<string, object> Extras = new();

        public Intent(string action) { Action = action; }

        public Intent(Context packageContext, Type type) { Component = type; }

        public string Action { get; }
        public Type Component { get; }
        public ActivityFlags Flags { get; private set; }

        public Intent PutExtra(string name, string value) => Put(name, value);
        public Intent PutExtra(string name, int value) => Put(name, value);
        public Intent PutExtra(string name, long value) => Put(name, value);
        public Intent PutExtra(string name, bool value) => Put(name, value);

        Intent Put(string name, object value)
        {
            Extras[name] = value;
            return this;
        }

        public bool HasExtra(string name) => Extras.ContainsKey(name);

        public string GetStringExtra(string name) => Extras.TryGetValue(name, out var value) ? value as string : null;

        public int GetIntExtra(string name, int defaultValue) => Extras.TryGetValue(name, out var value) && value is int number ? number : defaultValue;

        public Intent SetFlags(ActivityFlags flags)
        {
            Flags = flags;
            return this;
        }

        public Intent AddFlags(ActivityFlags flags) => SetFlags(Flags | flags);
    }

    public class SharedPreferences
    {
        readonly Dictionary<string, object> values = new();

        public IDictionary<string, object> All { get { lock (values) return new Dictionary<string, object>(values); } }

        public Editor Edit() => new Editor(this);

        public class Editor
        {
            readonly SharedPreferences store;
            readonly Dictionary<string, object> changes = new();

            internal Editor(SharedPreferences store) { this.store = store; }

            public Editor PutBoolean(string key, bool value)
            {
                changes[key] = value;
                return this;
            }

            /// <summary>
            /// Applies the changes in memory and always returns true; Android's commit writes to
            /// storage and returns false if that write fails.
            /// </summary>
            public bool Commit()
            {
                lock (store.values)
                    foreach (var change in changes)
                        store.values[change.Key] = change.Value;
                return true;
            }
        }
    }

    [Flags]
    public enum ActivityFlags
    {
        PreviousIsTop = 0x01000000,
        NewTask = 0x10000000
    }

    public enum FileCreationMode
    {
        Private = 0
    }
}
