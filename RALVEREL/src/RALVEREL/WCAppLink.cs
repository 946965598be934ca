namespace RALVEREL { [System.Serializable] public class WCAppLink { public string native; public string universal; } }
