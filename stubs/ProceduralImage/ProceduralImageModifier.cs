// Stand-in for Procedural UI Image (UnityEngine.UI.ProceduralImage): the base of corner-radius modifiers and the attributes that name them.
using System;

namespace UnityEngine.UI.ProceduralImage
{
    /// <summary>Names a modifier for the image's inspector.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ModifierIDAttribute : Attribute
    {
        public ModifierIDAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    /// <summary>The same as ModifierID, under the name that RoundModifier uses.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ModifierAttribute : ModifierIDAttribute
    {
        public ModifierAttribute(string name) : base(name)
        {
        }
    }

    /// <summary>Gives the graphic on the same object its four corner radii.</summary>
    [DisallowMultipleComponent]
    public abstract class ProceduralImageModifier : MonoBehaviour
    {
        Graphic _graphic;

        protected Graphic _Graphic
        {
            get
            {
                if (_graphic == null)
                    _graphic = GetComponent<Graphic>();
                return _graphic;
            }
        }

        /// <summary>Radii of the top-left, top-right, bottom-right and bottom-left corners for the image's rect.</summary>
        public abstract Vector4 CalculateRadius(Rect imageRect);
    }
}
