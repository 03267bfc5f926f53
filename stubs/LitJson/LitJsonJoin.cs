// Joins the served LitJson 0.19.0 package (namespace LitJson) to the names the files use in
// BELMETO.LitJson, where src/ holds only LitJson's delegates and Condition: JsonData, JsonWriter and
// IJsonWrapper by global aliases, JsonMapper by a class that hands on to LitJson's.
global using JsonData = LitJson.JsonData;
global using JsonWriter = LitJson.JsonWriter;
global using IJsonWrapper = LitJson.IJsonWrapper;

namespace BELMETO.LitJson
{
    public static class JsonMapper
    {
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
