/*
 * Empty serializable root class; BaseEntity derives from it.
 */
using System;

namespace PetaPoco.Framework.DomainModel
{
    /// <summary>
    /// 所有分类的基类
    /// </summary>
    [Serializable]
    public class BaseObject
    {
        public BaseObject()
        { 
        } 
    }
}
