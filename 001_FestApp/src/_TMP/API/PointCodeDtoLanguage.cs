namespace FestApp._TMP.API
{
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.28.0 (Newtonsoft.Json v11.0.0.0)")]
    public enum PointCodeDtoLanguage
    {

        [System.Runtime.Serialization.EnumMember(Value = @"Czech")]
        Czech = 0,

        [System.Runtime.Serialization.EnumMember(Value = @"English")]
        English = 1,

    }
}
