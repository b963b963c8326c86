using Newtonsoft.Json;

namespace SharedCS
{
    /// <summary>
    /// A named message around a body, written and read as JSON. Reading text that is not such a
    /// message throws JsonReaderException or JsonSerializationException.
    /// </summary>
    public class StructuredMessage<T> : IStructuredMessage
    {
        public StructuredMessage(T body)
        {
            Body = body;
        }

        public string Name { get; set; }
        public T Body { get; set; }

        public string GenerateMessage(string name)
        {
            Name = name;
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        public void FromString(string message)
        {
            JsonConvert.PopulateObject(message, this);
        }
    }
}
