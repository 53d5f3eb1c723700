public static class DressUpScenes
{
    public static void Register()
    {
    }
}
