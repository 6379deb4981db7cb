/// <summary>
/// Shared global instances: the single on-screen message display and opaque black.
/// </summary>
public static class REFERENCE
{
    public static class UI
    {
        public static GameInformation GameInformation = new GameInformation();
    }

    public static class Color
    {
        public static UnityEngine.Color Black = new UnityEngine.Color { a = 1 };
    }
}
