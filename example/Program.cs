/*
 * Registers a settings server with SystemConfigConnector, connects a client to it, or does both in
 * one process. The server's SystemConfig returns one shared in-memory Settings from
 * GetSettingsServer. The client writes two settings, reads them back, queries the possible values
 * of "unit" and disconnects. When both sides run in one process, the client disconnects before the
 * server is unregistered.
 */
using System;
using System.Collections.Generic;
using Ixvera.IFace.Systemconfig;

// A server whose ISystemConfig hands out an in-memory ISettings, and a client that sets two
// settings, reads them back and asks for the possible values of one. With no argument both run in
// this process; "server" or "client" runs one side, to be started in two processes.
class Program
{
    class Settings : ISettings
    {
        /// <summary>
        /// Both GetSetting and SetSetting lock this dictionary, so a read never interleaves with a
        /// batch write.
        /// </summary>
        private readonly Dictionary<string, string> mValues = new Dictionary<string, string>();

        /// <summary>
        /// Returns one item per requested key, in the same order as the keys. A key that was never
        /// set comes back with an empty string as its value.
        /// </summary>
        public List<SettingItem> GetSetting(List<string> keys)
        {
            lock (mValues)
                return keys.ConvertAll(key => new SettingItem { Key = key, Value = mValues.GetValueOrDefault(key, "") });
        }

        /// <summary>
        /// Items are applied in order, so if a batch sets "unit" twice, the later value wins.
        /// </summary>
        public void SetSetting(List<SettingItem> items)
        {
            lock (mValues)
                items.ForEach(item => mValues[item.Key] = item.Value);
        }

        /// <summary>
        /// The key only becomes the single sub key. The two values are the same whatever key is
        /// asked for.
        /// </summary>
        public PossibleValues GetPossibleValues(string key) => new PossibleValues
        {
            SubKeys = new List<string> { key },
            Values = new List<List<string>> { new List<string> { "Millimeter", "Inch" } }
        };
    }

    class SystemConfig : ISystemConfig
    {
        private readonly Settings mSettings = new Settings();
        /// <summary>
        /// The name is ignored, so every caller gets the same Settings instance.
        /// </summary>
        public ISettings GetSettingsServer(string name) => mSettings;
        public IServerSession RegisterClient(string name) => throw new NotSupportedException();
    }

    static void Main(string[] args)
    {
        // Any argument other than "server" or "client" behaves like no argument, and both sides
        // run. For example, "x" registers the server and also runs the client.
        string side = args.Length > 0 ? args[0] : "both";
        if (side != "client")
        {
            SystemConfigConnector.RegisterServer(new SystemConfig());
            Console.WriteLine("server registered");
        }
        if (side == "server")
        {
            Console.WriteLine("press Enter to stop");
            Console.ReadLine();
        }
        else
        {
            var systemConfig = SystemConfigConnector.Connect();
            var settings = systemConfig.GetSettingsServer("example");
            settings.SetSetting(new List<SettingItem>
            {
                new SettingItem { Key = "unit", Value = "Inch" },
                new SettingItem { Key = "language", Value = "EnGb" }
            });
            // After the writes above, this prints "unit = Inch" and then "language = EnGb".
            foreach (var item in settings.GetSetting(new List<string> { "unit", "language" }))
                Console.WriteLine($"{item.Key} = {item.Value}");
            var possible = settings.GetPossibleValues("unit");
            Console.WriteLine($"possible values of {possible.SubKeys[0]}: {string.Join(", ", possible.Values[0])}");
            SystemConfigConnector.Disconnect(systemConfig);
        }
        if (side != "client")
        {
            SystemConfigConnector.UnregisterServer();
        }
    }
}
