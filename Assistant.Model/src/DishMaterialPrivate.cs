/*
 * Pairs the strings ch_dishno and ch_materialno in one serializable data contract record.
 */
using System;
using System.Runtime.Serialization;


namespace Assistant.Model
{
    [DataContractAttribute]
    [Serializable]
    public class DishMaterialPrivate
    {
        [DataMember]
        public string ch_dishno { get; set; }
        [DataMember]
        public string ch_materialno { get; set; }
    }
}
