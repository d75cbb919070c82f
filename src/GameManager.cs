/// <summary>
/// The state shared by every scene. It is a plain class, so it lives on across level loads.
/// </summary>
public class GameManager
{
	public static GameManager Instance = new GameManager ();

	public int counter;
	public int i_selectedChar;
	public int Flag_Count;
	public int Balloon_Count;
	public int Star_Count;
	public int Sticker_Count;

	public bool Test1, Test2, Test3, Test4, Test5, Test6, Test7, Test8, Test9, Test10;
	public bool check1, check2, check3, check4, check5, check6, check7, check8, check9, check10;
	public bool check11, check12, check13, check14, check15, check16, check17, check18, check19, check20;
	public bool check21, check22, check23, check24, check25, check26, check27, check28, check29;
}
