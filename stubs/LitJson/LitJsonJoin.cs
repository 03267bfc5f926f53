// Joins the served LitJson 0.19.0 package (namespace LitJson) to the names the files use in
// BELMETO.LitJson, where src/ holds only LitJson's delegates and Condition: JsonData, JsonWriter and
// IJsonWrapper by global aliases, JsonMapper by a class that hands on to LitJson's (with Vector3
// written as its fields, as the package alone cannot: its properties recurse).
global using JsonData = LitJson.JsonData;
global using JsonWriter = LitJson.JsonWriter;
global using IJsonWrapper = LitJson.IJsonWrapper;

namespace BELMETO.LitJson
{
    public static class JsonMapper
    {
        /// <summary>A Vector3 is written as its x, y and z fields (the importer reads them back by name).</summary>
        static JsonMapper()
        {
            global::LitJson.JsonMapper.RegisterExporter<UnityEngine.Vector3>((v, w) =>
            {
                w.WriteObjectStart();
                w.WritePropertyName("x");
                w.Write(v.x);
                w.WritePropertyName("y");
                w.Write(v.y);
                w.WritePropertyName("z");
                w.Write(v.z);
                w.WriteObjectEnd();
            });
        }

        public static string ToJson(object obj)
        {
            return global::LitJson.JsonMapper.ToJson(obj);
        }

        public static JsonData ToObject(string json)
        {
            return global::LitJson.JsonMapper.ToObject(json);
        }

        public static T ToObject<T>(string json)
        {
            return global::LitJson.JsonMapper.ToObject<T>(json);
        }
    }
}
