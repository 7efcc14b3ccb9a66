namespace FestApp._TMP.API
{
    using System;
    using System.Collections.Generic;

    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    


/// <summary>A vote for a poll.</summary>
[System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.28.0 (Newtonsoft.Json v11.0.0.0)")]
public class PollVoteDto 
{
    [Newtonsoft.Json.JsonProperty("ticketId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public long? TicketId { get; set; }
    
    [Newtonsoft.Json.JsonProperty("pollId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public long? PollId { get; set; }
    
    [Newtonsoft.Json.JsonProperty("pollOptionId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public long? PollOptionId { get; set; }
    
    [Newtonsoft.Json.JsonProperty("votedOn", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public System.DateTimeOffset? VotedOn { get; set; }
    
    public string ToJson() 
    {
        return Newtonsoft.Json.JsonConvert.SerializeObject(this);
    }
    
    public static PollVoteDto FromJson(string data) 
    {
        return Newtonsoft.Json.JsonConvert.DeserializeObject<PollVoteDto>(data);
    }
    
}



/// <summary>A schedule category plus its section version.</summary>
[System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.28.0 (Newtonsoft.Json v11.0.0.0)")]
public class ScheduleCategoryResultDto 
{
    [Newtonsoft.Json.JsonProperty("category", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public ScheduleCategoryDto Category { get; set; }
    
    [Newtonsoft.Json.JsonProperty("version", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public SectionVersionDto Version { get; set; }
    
    public string ToJson() 
    {
        return Newtonsoft.Json.JsonConvert.SerializeObject(this);
    }
    
    public static ScheduleCategoryResultDto FromJson(string data) 
    {
        return Newtonsoft.Json.JsonConvert.DeserializeObject<ScheduleCategoryResultDto>(data);
    }
    
}



/// <summary>A schedule category.</summary>
[System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.28.0 (Newtonsoft.Json v11.0.0.0)")]
public class ScheduleCategoryDto 
{
    [Newtonsoft.Json.JsonProperty("scheduleCategoryId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public long? ScheduleCategoryId { get; set; }
    
    [Newtonsoft.Json.JsonProperty("elbevioYearId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public long? ElbevioYearId { get; set; }
    
    [Newtonsoft.Json.JsonProperty("language", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    [JsonConverter(typeof(StringEnumConverter))]
    public ScheduleCategoryDtoLanguage? Language { get; set; }
    
    [Newtonsoft.Json.JsonProperty("color", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public string Color { get; set; }
    
    [Newtonsoft.Json.JsonProperty("contrastColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public string ContrastColor { get; set; }
    
    [Newtonsoft.Json.JsonProperty("priority", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public int? Priority { get; set; }
    
    [Newtonsoft.Json.JsonProperty("name", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public string Name { get; set; }
    
    [Newtonsoft.Json.JsonProperty("icon", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public ScalableAssetDto Icon { get; set; }
    
    public string ToJson() 
    {
        return Newtonsoft.Json.JsonConvert.SerializeObject(this);
    }
    
    public static ScheduleCategoryDto FromJson(string data) 
    {
        return Newtonsoft.Json.JsonConvert.DeserializeObject<ScheduleCategoryDto>(data);
    }
    
}



/// <summary>An asset at several scales.</summary>
[System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.28.0 (Newtonsoft.Json v11.0.0.0)")]
public class ScalableAssetDto 
{
    [Newtonsoft.Json.JsonProperty("at1X", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public string At1X { get; set; }
    
    [Newtonsoft.Json.JsonProperty("at15X", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public string At15X { get; set; }
    
    [Newtonsoft.Json.JsonProperty("at2X", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public string At2X { get; set; }
    
    [Newtonsoft.Json.JsonProperty("at3X", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public string At3X { get; set; }
    
    public string ToJson() 
    {
        return Newtonsoft.Json.JsonConvert.SerializeObject(this);
    }
    
    public static ScalableAssetDto FromJson(string data) 
    {
        return Newtonsoft.Json.JsonConvert.DeserializeObject<ScalableAssetDto>(data);
    }
    
}



/// <summary>A response with a list of schedule categories.</summary>
[System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.28.0 (Newtonsoft.Json v11.0.0.0)")]
public class ScheduleCategoriesResultDto 
{
    [Newtonsoft.Json.JsonProperty("categories", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public System.Collections.Generic.ICollection<ScheduleCategoryDto> Categories { get; set; }
    
    [Newtonsoft.Json.JsonProperty("version", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public SectionVersionDto Version { get; set; }
    
    public string ToJson() 
    {
        return Newtonsoft.Json.JsonConvert.SerializeObject(this);
    }
    
    public static ScheduleCategoriesResultDto FromJson(string data) 
    {
        return Newtonsoft.Json.JsonConvert.DeserializeObject<ScheduleCategoriesResultDto>(data);
    }
    
}



/// <summary>A schedule entry plus its section version.</summary>
[System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.28.0 (Newtonsoft.Json v11.0.0.0)")]
public class ScheduleEntryResultDto 
{
    [Newtonsoft.Json.JsonProperty("entry", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public ScheduleEntryDto Entry { get; set; }
    
    [Newtonsoft.Json.JsonProperty("version", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public SectionVersionDto Version { get; set; }
    
    public string ToJson() 
    {
        return Newtonsoft.Json.JsonConvert.SerializeObject(this);
    }
    
    public static ScheduleEntryResultDto FromJson(string data) 
    {
        return Newtonsoft.Json.JsonConvert.DeserializeObject<ScheduleEntryResultDto>(data);
    }
    
}



/// <summary>A schedule entry.</summary>
[System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.28.0 (Newtonsoft.Json v11.0.0.0)")]
public class ScheduleEntryDto 
{
    [Newtonsoft.Json.JsonProperty("scheduleEntryId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public long? ScheduleEntryId { get; set; }
    
    [Newtonsoft.Json.JsonProperty("elbevioYearId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public long? ElbevioYearId { get; set; }
    
    [Newtonsoft.Json.JsonProperty("language", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    [JsonConverter(typeof(StringEnumConverter))]
    public ScheduleEntryDtoLanguage? Language { get; set; }
    
    [Newtonsoft.Json.JsonProperty("scheduleCategoryId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public long? ScheduleCategoryId { get; set; }
    
    [Newtonsoft.Json.JsonProperty("youTubeVideoId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public string YouTubeVideoId { get; set; }
    
    [Newtonsoft.Json.JsonProperty("showId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public long? ShowId { get; set; }
    
    [Newtonsoft.Json.JsonProperty("showingIds", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public System.Collections.Generic.ICollection<long> ShowingIds { get; set; }
    
    [Newtonsoft.Json.JsonProperty("presenterIds", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public System.Collections.Generic.ICollection<long> PresenterIds { get; set; }
    
    [Newtonsoft.Json.JsonProperty("relatedEntryIds", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public System.Collections.Generic.ICollection<long> RelatedEntryIds { get; set; }
    
    [Newtonsoft.Json.JsonProperty("tagIds", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public System.Collections.Generic.ICollection<long> TagIds { get; set; }
    
    [Newtonsoft.Json.JsonProperty("name", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public string Name { get; set; }
    
    [Newtonsoft.Json.JsonProperty("text", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public string Text { get; set; }
    
    public string ToJson() 
    {
        return Newtonsoft.Json.JsonConvert.SerializeObject(this);
    }
    
    public static ScheduleEntryDto FromJson(string data) 
    {
        return Newtonsoft.Json.JsonConvert.DeserializeObject<ScheduleEntryDto>(data);
    }
    
}



/// <summary>A response with a list of schedule entries.</summary>
[System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.28.0 (Newtonsoft.Json v11.0.0.0)")]
public class ScheduleEntriesResultDto 
{
    [Newtonsoft.Json.JsonProperty("entries", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public System.Collections.Generic.ICollection<ScheduleEntryDto> Entries { get; set; }
    
    [Newtonsoft.Json.JsonProperty("version", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public SectionVersionDto Version { get; set; }
    
    public string ToJson() 
    {
        return Newtonsoft.Json.JsonConvert.SerializeObject(this);
    }
    
    public static ScheduleEntriesResultDto FromJson(string data) 
    {
        return Newtonsoft.Json.JsonConvert.DeserializeObject<ScheduleEntriesResultDto>(data);
    }
    
}



/// <summary>A schedule location plus its section version.</summary>
[System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.28.0 (Newtonsoft.Json v11.0.0.0)")]
public class ScheduleLocationResultDto 
{
    [Newtonsoft.Json.JsonProperty("location", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public ScheduleLocationDto Location { get; set; }
    
    [Newtonsoft.Json.JsonProperty("version", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public SectionVersionDto Version { get; set; }
    
    public string ToJson() 
    {
        return Newtonsoft.Json.JsonConvert.SerializeObject(this);
    }
    
    public static ScheduleLocationResultDto FromJson(string data) 
    {
        return Newtonsoft.Json.JsonConvert.DeserializeObject<ScheduleLocationResultDto>(data);
    }
    
}



/// <summary>A schedule location.</summary>
[System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.28.0 (Newtonsoft.Json v11.0.0.0)")]
public class ScheduleLocationDto 
{
    [Newtonsoft.Json.JsonProperty("locationId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public long? LocationId { get; set; }
    
    [Newtonsoft.Json.JsonProperty("elbevioYearId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public long? ElbevioYearId { get; set; }
    
    [Newtonsoft.Json.JsonProperty("language", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    [JsonConverter(typeof(StringEnumConverter))]
    public ScheduleLocationDtoLanguage? Language { get; set; }
    
    [Newtonsoft.Json.JsonProperty("priority", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public int? Priority { get; set; }
    
    [Newtonsoft.Json.JsonProperty("name", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public string Name { get; set; }
    
    public string ToJson() 
    {
        return Newtonsoft.Json.JsonConvert.SerializeObject(this);
    }
    
    public static ScheduleLocationDto FromJson(string data) 
    {
        return Newtonsoft.Json.JsonConvert.DeserializeObject<ScheduleLocationDto>(data);
    }
    
}



/// <summary>A response with a list of schedule locations.</summary>
[System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.28.0 (Newtonsoft.Json v11.0.0.0)")]
public class ScheduleLocationsResultDto 
{
    [Newtonsoft.Json.JsonProperty("locations", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public System.Collections.Generic.ICollection<ScheduleLocationDto> Locations { get; set; }
    
    [Newtonsoft.Json.JsonProperty("version", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public SectionVersionDto Version { get; set; }
    
    public string ToJson() 
    {
        return Newtonsoft.Json.JsonConvert.SerializeObject(this);
    }
    
    public static ScheduleLocationsResultDto FromJson(string data) 
    {
        return Newtonsoft.Json.JsonConvert.DeserializeObject<ScheduleLocationsResultDto>(data);
    }
    
}



/// <summary>A presenter plus its section version.</summary>
[System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.28.0 (Newtonsoft.Json v11.0.0.0)")]
public class PresenterResultDto 
{
    [Newtonsoft.Json.JsonProperty("presenter", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public PresenterDto Presenter { get; set; }
    
    [Newtonsoft.Json.JsonProperty("version", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public SectionVersionDto Version { get; set; }
    
    public string ToJson() 
    {
        return Newtonsoft.Json.JsonConvert.SerializeObject(this);
    }
    
    public static PresenterResultDto FromJson(string data) 
    {
        return Newtonsoft.Json.JsonConvert.DeserializeObject<PresenterResultDto>(data);
    }
    
}



/// <summary>A presenter.</summary>
[System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.28.0 (Newtonsoft.Json v11.0.0.0)")]
public class PresenterDto 
{
    [Newtonsoft.Json.JsonProperty("presenterId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public long? PresenterId { get; set; }
    
    [Newtonsoft.Json.JsonProperty("elbevioYearId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public long? ElbevioYearId { get; set; }
    
    [Newtonsoft.Json.JsonProperty("language", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    [JsonConverter(typeof(StringEnumConverter))]
    public PresenterDtoLanguage? Language { get; set; }
    
    [Newtonsoft.Json.JsonProperty("name", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public string Name { get; set; }
    
    [Newtonsoft.Json.JsonProperty("text", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public string Text { get; set; }
    
    public string ToJson() 
    {
        return Newtonsoft.Json.JsonConvert.SerializeObject(this);
    }
    
    public static PresenterDto FromJson(string data) 
    {
        return Newtonsoft.Json.JsonConvert.DeserializeObject<PresenterDto>(data);
    }
    
}



/// <summary>A response with a list of presenters.</summary>
[System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.28.0 (Newtonsoft.Json v11.0.0.0)")]
public class PresentersResultDto 
{
    [Newtonsoft.Json.JsonProperty("presenters", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public System.Collections.Generic.ICollection<PresenterDto> Presenters { get; set; }
    
    [Newtonsoft.Json.JsonProperty("version", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public SectionVersionDto Version { get; set; }
    
    public string ToJson() 
    {
        return Newtonsoft.Json.JsonConvert.SerializeObject(this);
    }
    
    public static PresentersResultDto FromJson(string data) 
    {
        return Newtonsoft.Json.JsonConvert.DeserializeObject<PresentersResultDto>(data);
    }
    
}



/// <summary>A schedule tag plus its section version.</summary>
[System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.28.0 (Newtonsoft.Json v11.0.0.0)")]
public class ScheduleTagResultDto 
{
    [Newtonsoft.Json.JsonProperty("tag", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public ScheduleTagDto Tag { get; set; }
    
    [Newtonsoft.Json.JsonProperty("version", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public SectionVersionDto Version { get; set; }
    
    public string ToJson() 
    {
        return Newtonsoft.Json.JsonConvert.SerializeObject(this);
    }
    
    public static ScheduleTagResultDto FromJson(string data) 
    {
        return Newtonsoft.Json.JsonConvert.DeserializeObject<ScheduleTagResultDto>(data);
    }
    
}



/// <summary>A schedule tag.</summary>
[System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.28.0 (Newtonsoft.Json v11.0.0.0)")]
public class ScheduleTagDto 
{
    [Newtonsoft.Json.JsonProperty("tagId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public long? TagId { get; set; }
    
    [Newtonsoft.Json.JsonProperty("elbevioYearId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public long? ElbevioYearId { get; set; }
    
    [Newtonsoft.Json.JsonProperty("language", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    [JsonConverter(typeof(StringEnumConverter))]
    public ScheduleTagDtoLanguage? Language { get; set; }
    
    [Newtonsoft.Json.JsonProperty("color", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public string Color { get; set; }
    
    [Newtonsoft.Json.JsonProperty("contrastColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public string ContrastColor { get; set; }
    
    [Newtonsoft.Json.JsonProperty("priority", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public int? Priority { get; set; }
    
    [Newtonsoft.Json.JsonProperty("name", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public string Name { get; set; }
    
    public string ToJson() 
    {
        return Newtonsoft.Json.JsonConvert.SerializeObject(this);
    }
    
    public static ScheduleTagDto FromJson(string data) 
    {
        return Newtonsoft.Json.JsonConvert.DeserializeObject<ScheduleTagDto>(data);
    }
    
}



/// <summary>A response with a list of schedule tags.</summary>
[System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.28.0 (Newtonsoft.Json v11.0.0.0)")]
public class ScheduleTagsResultDto 
{
    [Newtonsoft.Json.JsonProperty("tags", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public System.Collections.Generic.ICollection<ScheduleTagDto> Tags { get; set; }
    
    [Newtonsoft.Json.JsonProperty("version", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public SectionVersionDto Version { get; set; }
    
    public string ToJson() 
    {
        return Newtonsoft.Json.JsonConvert.SerializeObject(this);
    }
    
    public static ScheduleTagsResultDto FromJson(string data) 
    {
        return Newtonsoft.Json.JsonConvert.DeserializeObject<ScheduleTagsResultDto>(data);
    }
    
}



/// <summary>A schedule timetable plus its section version.</summary>
[System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.28.0 (Newtonsoft.Json v11.0.0.0)")]
public class ScheduleTimetableResultDto 
{
    [Newtonsoft.Json.JsonProperty("timetable", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public System.Collections.Generic.ICollection<ScheduleShowingDto> Timetable { get; set; }
    
    [Newtonsoft.Json.JsonProperty("version", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public SectionVersionDto Version { get; set; }
    
    public string ToJson() 
    {
        return Newtonsoft.Json.JsonConvert.SerializeObject(this);
    }
    
    public static ScheduleTimetableResultDto FromJson(string data) 
    {
        return Newtonsoft.Json.JsonConvert.DeserializeObject<ScheduleTimetableResultDto>(data);
    }
    
}



/// <summary>A schedule showing.</summary>
[System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.28.0 (Newtonsoft.Json v11.0.0.0)")]
public class ScheduleShowingDto 
{
    [Newtonsoft.Json.JsonProperty("scheduleShowingId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public long? ScheduleShowingId { get; set; }
    
    [Newtonsoft.Json.JsonProperty("elbevioYearId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public long? ElbevioYearId { get; set; }
    
    [Newtonsoft.Json.JsonProperty("language", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    [JsonConverter(typeof(StringEnumConverter))]
    public ScheduleShowingDtoLanguage? Language { get; set; }
    
    [Newtonsoft.Json.JsonProperty("scheduleEntryId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public long? ScheduleEntryId { get; set; }
    
    [Newtonsoft.Json.JsonProperty("locationId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public long? LocationId { get; set; }
    
    [Newtonsoft.Json.JsonProperty("from", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public System.DateTimeOffset? From { get; set; }
    
    [Newtonsoft.Json.JsonProperty("to", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public System.DateTimeOffset? To { get; set; }
    
    [Newtonsoft.Json.JsonProperty("note", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public string Note { get; set; }
    
    public string ToJson() 
    {
        return Newtonsoft.Json.JsonConvert.SerializeObject(this);
    }
    
    public static ScheduleShowingDto FromJson(string data) 
    {
        return Newtonsoft.Json.JsonConvert.DeserializeObject<ScheduleShowingDto>(data);
    }
    
}



/// <summary>A show plus its section version.</summary>
[System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.28.0 (Newtonsoft.Json v11.0.0.0)")]
public class ShowResultDto 
{
    [Newtonsoft.Json.JsonProperty("show", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public ShowDto Show { get; set; }
    
    [Newtonsoft.Json.JsonProperty("version", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public SectionVersionDto Version { get; set; }
    
    public string ToJson() 
    {
        return Newtonsoft.Json.JsonConvert.SerializeObject(this);
    }
    
    public static ShowResultDto FromJson(string data) 
    {
        return Newtonsoft.Json.JsonConvert.DeserializeObject<ShowResultDto>(data);
    }
    
}
}
