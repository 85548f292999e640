/*
 * Attribute for inspector fields that stores a tooltip string, set once in its constructor.
 */
namespace DigitalRuby.PyroParticles
{
    using UnityEngine;

    public class SingleLineAttribute : PropertyAttribute
    {
        public SingleLineAttribute(string tooltip)
        {
            Tooltip = tooltip;
        }

        public string Tooltip { get; private set; }
    }
}
