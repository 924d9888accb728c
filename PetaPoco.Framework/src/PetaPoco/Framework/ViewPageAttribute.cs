/*
 * Marker attribute with no data, allowed only on methods.
 */
using System;

namespace PetaPoco.Framework
{
    [AttributeUsage(AttributeTargets.Method)]
    public class ViewPageAttribute : Attribute
    {
        public ViewPageAttribute()
        {

        }
    }
}
