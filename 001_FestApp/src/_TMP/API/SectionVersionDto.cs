namespace FestApp._TMP.API
{
    using System = global::System;

    /// <summary>A section of the data and its version.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.28.0 (Newtonsoft.Json v11.0.0.0)")]
    public class SectionVersionDto
    {
        [Newtonsoft.Json.JsonProperty("section", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public SectionVersionDtoSection? Section { get; set; }

        [Newtonsoft.Json.JsonProperty("version", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? Version { get; set; }


        public string ToJson()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static SectionVersionDto FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<SectionVersionDto>(data);
        }
    }
}
