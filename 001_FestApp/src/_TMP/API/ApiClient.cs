namespace FestApp._TMP.API
{
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.28.0 (Newtonsoft.Json v11.0.0.0)")]
    public class ShowDto
    {
        [Newtonsoft.Json.JsonProperty("showId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? ShowId { get; set; }

        [Newtonsoft.Json.JsonProperty("language", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]

        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public ShowDtoLanguage? Language { get; set; }

        [Newtonsoft.Json.JsonProperty("name", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Name { get; set; }

        [Newtonsoft.Json.JsonProperty("alternativeNames", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public AlternativeNames AlternativeNames { get; set; }

        [Newtonsoft.Json.JsonProperty("director", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Director { get; set; }

        [Newtonsoft.Json.JsonProperty("screenplay", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Screenplay { get; set; }

        [Newtonsoft.Json.JsonProperty("music", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Music { get; set; }

        [Newtonsoft.Json.JsonProperty("production", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Production { get; set; }

        [Newtonsoft.Json.JsonProperty("copyright", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Copyright { get; set; }

        [Newtonsoft.Json.JsonProperty("length", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Length { get; set; }

        [Newtonsoft.Json.JsonProperty("showLanguage", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ShowLanguage { get; set; }


        public string ToJson()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static ShowDto FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<ShowDto>(data);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.28.0 (Newtonsoft.Json v11.0.0.0)")]
    public class ShowsResultDto
    {
        [Newtonsoft.Json.JsonProperty("shows", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<ShowDto> Shows { get; set; }

        [Newtonsoft.Json.JsonProperty("version", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public SectionVersionDto Version { get; set; }


        public string ToJson()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static ShowsResultDto FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<ShowsResultDto>(data);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.28.0 (Newtonsoft.Json v11.0.0.0)")]
    public enum ShowDtoLanguage
    {

        [System.Runtime.Serialization.EnumMember(Value = @"Czech")]
        Czech = 0,

        [System.Runtime.Serialization.EnumMember(Value = @"English")]
        English = 1,

    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.28.0 (Newtonsoft.Json v11.0.0.0)")]
    public class TicketAuthenticationDto
    {
        [Newtonsoft.Json.JsonProperty("elbevioYearId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? ElbevioYearId { get; set; }

        [Newtonsoft.Json.JsonProperty("code", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Code { get; set; }


        public string ToJson()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static TicketAuthenticationDto FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<TicketAuthenticationDto>(data);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.28.0 (Newtonsoft.Json v11.0.0.0)")]
    public class TicketAuthenticationResultDto
    {
        [Newtonsoft.Json.JsonProperty("accessToken", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string AccessToken { get; set; }

        [Newtonsoft.Json.JsonProperty("expiresIn", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? ExpiresIn { get; set; }

        [Newtonsoft.Json.JsonProperty("tokenType", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string TokenType { get; set; }

        [Newtonsoft.Json.JsonProperty("ticketId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? TicketId { get; set; }


        public string ToJson()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static TicketAuthenticationResultDto FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<TicketAuthenticationResultDto>(data);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.28.0 (Newtonsoft.Json v11.0.0.0)")]
    public class TicketDto
    {
        [Newtonsoft.Json.JsonProperty("ticketId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? TicketId { get; set; }

        [Newtonsoft.Json.JsonProperty("elbevioYearId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? ElbevioYearId { get; set; }

        [Newtonsoft.Json.JsonProperty("code", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Code { get; set; }


        public string ToJson()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static TicketDto FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<TicketDto>(data);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.28.0 (Newtonsoft.Json v11.0.0.0)")]
    public class TicketFactionDto
    {
        [Newtonsoft.Json.JsonProperty("ticketId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? TicketId { get; set; }

        [Newtonsoft.Json.JsonProperty("factionId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? FactionId { get; set; }


        public string ToJson()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static TicketFactionDto FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<TicketFactionDto>(data);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.28.0 (Newtonsoft.Json v11.0.0.0)")]
    public class TicketPointsDto
    {
        [Newtonsoft.Json.JsonProperty("ticketId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? TicketId { get; set; }

        [Newtonsoft.Json.JsonProperty("points", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? Points { get; set; }

        [Newtonsoft.Json.JsonProperty("pointAwards", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<PointChangeEntryDto> PointAwards { get; set; }


        public string ToJson()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static TicketPointsDto FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<TicketPointsDto>(data);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.28.0 (Newtonsoft.Json v11.0.0.0)")]
    public class PointChangeEntryDto
    {
        [Newtonsoft.Json.JsonProperty("changeName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ChangeName { get; set; }

        [Newtonsoft.Json.JsonProperty("changeDescription", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ChangeDescription { get; set; }

        [Newtonsoft.Json.JsonProperty("awardedOn", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? AwardedOn { get; set; }

        [Newtonsoft.Json.JsonProperty("points", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? Points { get; set; }


        public string ToJson()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static PointChangeEntryDto FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<PointChangeEntryDto>(data);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.28.0 (Newtonsoft.Json v11.0.0.0)")]
    public class AlternativeNames
    {
        [Newtonsoft.Json.JsonProperty("English", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string English { get; set; }

        [Newtonsoft.Json.JsonProperty("Japanese", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Japanese { get; set; }


        public string ToJson()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static AlternativeNames FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<AlternativeNames>(data);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NSwag", "12.1.0.0 (NJsonSchema v9.13.28.0 (Newtonsoft.Json v11.0.0.0))")]
    public class SwaggerException : System.Exception
    {
        public int StatusCode { get; private set; }

        public string Response { get; private set; }

        public System.Collections.Generic.Dictionary<string, System.Collections.Generic.IEnumerable<string>> Headers { get; private set; }

        public SwaggerException(string message, int statusCode, string response, System.Collections.Generic.Dictionary<string, System.Collections.Generic.IEnumerable<string>> headers, System.Exception innerException)
            : base(message + "\n\nStatus: " + statusCode + "\nResponse: \n" + response.Substring(0, response.Length >= 512 ? 512 : response.Length), innerException)
        {
            StatusCode = statusCode;
            Response = response;
            Headers = headers;
        }

        public override string ToString()
        {
            return string.Format("HTTP Response: \n\n{0}\n\n{1}", Response, base.ToString());
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NSwag", "12.1.0.0 (NJsonSchema v9.13.28.0 (Newtonsoft.Json v11.0.0.0))")]
    public class SwaggerException<TResult> : SwaggerException
    {
        public TResult Result { get; private set; }

        public SwaggerException(string message, int statusCode, string response, System.Collections.Generic.Dictionary<string, System.Collections.Generic.IEnumerable<string>> headers, TResult result, System.Exception innerException)
            : base(message, statusCode, response, headers, innerException)
        {
            Result = result;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.28.0 (Newtonsoft.Json v11.0.0.0)")]
    public enum SectionVersionDtoSection
    {

        [System.Runtime.Serialization.EnumMember(Value = @"NotDefined")]
        NotDefined = 0,

        [System.Runtime.Serialization.EnumMember(Value = @"ElbevioYear")]
        ElbevioYear = 1,

        [System.Runtime.Serialization.EnumMember(Value = @"Factions")]
        Factions = 2,

        [System.Runtime.Serialization.EnumMember(Value = @"Guests")]
        Guests = 3,

        [System.Runtime.Serialization.EnumMember(Value = @"GuestReceptions")]
        GuestReceptions = 4,

        [System.Runtime.Serialization.EnumMember(Value = @"ScheduleLocation")]
        ScheduleLocation = 5,

        [System.Runtime.Serialization.EnumMember(Value = @"SchedulePresenter")]
        SchedulePresenter = 6,

        [System.Runtime.Serialization.EnumMember(Value = @"ScheduleShow")]
        ScheduleShow = 7,

        [System.Runtime.Serialization.EnumMember(Value = @"ScheduleCategory")]
        ScheduleCategory = 8,

        [System.Runtime.Serialization.EnumMember(Value = @"ScheduleEntry")]
        ScheduleEntry = 9,

        [System.Runtime.Serialization.EnumMember(Value = @"ScheduleTag")]
        ScheduleTag = 10,

        [System.Runtime.Serialization.EnumMember(Value = @"News")]
        News = 11,

        [System.Runtime.Serialization.EnumMember(Value = @"Partners")]
        Partners = 12,

        [System.Runtime.Serialization.EnumMember(Value = @"PartnersCategories")]
        PartnersCategories = 13,

        [System.Runtime.Serialization.EnumMember(Value = @"RedirectRules")]
        RedirectRules = 14,

        [System.Runtime.Serialization.EnumMember(Value = @"Poll")]
        Poll = 15,

    }
}
