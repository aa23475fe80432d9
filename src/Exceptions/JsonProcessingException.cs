namespace Quanevio.Exceptions
{
    using System;

    /// <summary>
    /// Thrown when JSON can't be read into a DTO. It keeps the JSON that it failed on.
    /// </summary>
    public class JsonProcessingException : Exception
    {
        public JsonProcessingException(string message, string json, Exception inner)
            : base(message, inner)
        {
            Json = json;
        }

        public string Json { get; }
    }
}
