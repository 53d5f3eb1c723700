public static class HairCuttingScenes
{
    public static void Register()
    {
    }
}
