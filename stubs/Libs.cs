// Stand-in for the XNet.Libs logger and the org.vxwo.csharp.json reader.
using System;
using System.Collections.Generic;
using System.Text.Json;

namespace XNet.Libs.Utility
{
    public static class Debuger
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }
}

namespace org.vxwo.csharp.json
{
    public class JsonValue : Dictionary<string, JsonElement>
    {
    }

    public static class JsonReader
    {
        public static JsonValue Read(string text)
        {
            return JsonSerializer.Deserialize<JsonValue>(text);
        }
    }
}
