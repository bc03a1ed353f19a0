/// <summary>
/// Global sound switch: a public static flag, read back by isSoundOn.
/// </summary>
public class Constants
{
    public static bool soundOn = true;

    public static bool isSoundOn()
    {
        return soundOn;
    }
}
