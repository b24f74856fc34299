public static class Program
{
	public static void Main()
	{
		Scenes.Use();
	}
}
