    /// <summary>
    /// Holds an argument payload together with the site data kept by SiteInfo. One constructor
    /// passes only play mode and scene kind to the base; the other also passes a number and two
    /// indices.
    /// </summary>
    public class ArgumentMessage : SiteInfo {
        public ArgumentPayload Argument;

        public ArgumentMessage(PayloadInfo payload, PlayMode playMode, SceneKind sceneKind) : base(playMode, sceneKind) {
            Argument = payload;
        }

        public ArgumentMessage(GameProcessLaunchInfo payload, long number, int primaryIndex, int secondaryIndex, PlayMode playMode, SceneKind sceneKind) : base(number, primaryIndex, secondaryIndex, playMode, sceneKind) {
            Argument = payload;
        }
    }
