public static partial class Scenes
{
	static void MainMenu() { }
	static void SelectScene() { }
	static void SelectSceneButton() { }
	static void Level(int sceneNo) { }
}
