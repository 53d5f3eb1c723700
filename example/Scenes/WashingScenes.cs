public static class WashingScenes
{
    public static void Register()
    {
    }
}
