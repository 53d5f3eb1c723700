public static class DyeShavingScenes
{
    public static void Register()
    {
    }
}
