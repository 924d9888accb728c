/*
 * Serializable data contract pairing the strings clsNo and clsName for one material type.
 */
using System;
using System.Runtime.Serialization;


namespace Assistant.Model
{
    [DataContractAttribute]
    [Serializable]
    public class DishMaterialType
    {
        [DataMember]
        public string clsNo { get; set; }
        [DataMember]
        public string clsName { get; set; }
    }
}
