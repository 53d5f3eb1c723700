public static class AdsObject
{
    public static void Build()
    {
    }
}
