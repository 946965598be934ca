namespace RALVEREL.Splash {
    /// <summary>
    /// Adds no members and acts exactly like UIThrowBehaviour under its own type.
    /// </summary>
    public class EggThrowBehaviour : UIThrowBehaviour {
    }
}
