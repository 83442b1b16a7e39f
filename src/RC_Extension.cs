/*
 * Nests a marker attribute for fields that carries no data of its own.
 */
using UnityEngine;
using System;



public class RC_Extension
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false, Inherited = false)]
    public sealed class ShowAsLayerAttribute : PropertyAttribute
    {
        public ShowAsLayerAttribute() { }
    }

}
