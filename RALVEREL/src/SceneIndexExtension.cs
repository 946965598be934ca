 
 /// <summary>
 /// Maps each of the five AppScene values to its scene name string through an extension method. Any
 /// other value falls through to the default branch and returns an empty string, so callers should
 /// check for empty before using the result as a scene name.
 /// </summary>
 public static class SceneIndexExtension
 {
     private const string StringInitScene  = "PBP_Init";
     private const string StringStartScene  = "PBP_Start";
     private const string StringIntroScene = "PBP_Login";
     private const string StringMainScene  = "PBP_Main";
     private const string StringEmptyScene = "PBP_Empty";
 
     public static string ToSceneName(this AppScene scene)
     {
         switch (scene)
         {
             case AppScene.Init:
                 return StringInitScene;
             case AppScene.Start:
                return StringStartScene;
             case AppScene.Login:
                 return StringIntroScene;
             case AppScene.Main:
                 return StringMainScene;
             case AppScene.Empty:
                 return StringEmptyScene;
             default:
                 return string.Empty;
         }
     }
 }
