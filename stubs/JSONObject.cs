// Replacement of the JSON library that the scripts use: only the members they call, with the
// JSON work handed to System.Text.Json.Nodes. ToString gives compact JSON, non-ASCII text unescaped.
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;

public class JSONObject
{
	public enum Type
	{
		OBJECT,
		ARRAY
	}

	static readonly JsonSerializerOptions compact = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

	readonly JsonNode node;

	public JSONObject() : this(Type.OBJECT)
	{
	}

	public JSONObject(Type type)
	{
		node = type == Type.ARRAY ? new JsonArray() : new JsonObject();
	}

	public void AddField(string name, string val)
	{
		node[name] = val;
	}

	public void AddField(string name, int val)
	{
		node[name] = val;
	}

	public void AddField(string name, JSONObject obj)
	{
		node[name] = obj.node;
	}

	public void Add(JSONObject obj)
	{
		node.AsArray().Add(obj.node);
	}

	public override string ToString()
	{
		return node.ToJsonString(compact);
	}
}
