/// <summary>
/// Route payload types: an empty marker, plus open and close arguments that each carry a target
/// AppScene fixed at construction.
/// </summary>
public static class RouteArgs
{
    public class EmptyRoute
    {
    }

    public class RouteOpenArgs
    {
        public readonly AppScene Target;

        public RouteOpenArgs(AppScene target)
        {
            Target = target;
        }
    }

    public class RouteCloseArgs
    {
        public readonly AppScene Target;

        public RouteCloseArgs(AppScene target)
        {
            Target = target;
        }
    }
}
