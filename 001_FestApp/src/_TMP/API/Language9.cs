namespace FestApp._TMP.API
{
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.28.0 (Newtonsoft.Json v11.0.0.0)")]
    public enum Language9
    {

        [System.Runtime.Serialization.EnumMember(Value = @"cs")]
        Cs = 0,

        [System.Runtime.Serialization.EnumMember(Value = @"en")]
        En = 1,

    }
}
