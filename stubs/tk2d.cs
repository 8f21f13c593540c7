// Stand-in for 2D Toolkit's sprites and camera: a plain replacement written for this project.
// There is no art: any sprite name is a blank placeholder, and nothing is drawn.
using UnityEngine;

public class tk2dSpriteDefinition
{
	public string name = "";
}

public class tk2dBaseSprite : MonoBehaviour
{
	public Color color = Color.white;
	public tk2dSpriteDefinition CurrentSprite { get; private set; } = new tk2dSpriteDefinition();
	public void SetSprite(string spriteName) { CurrentSprite = new tk2dSpriteDefinition { name = spriteName }; }
}

public class tk2dSprite : tk2dBaseSprite { }

public class tk2dSlicedSprite : tk2dBaseSprite { }

public class tk2dCameraResolutionOverride
{
	public enum AutoScaleMode { None, FitWidth, FitHeight }
	public AutoScaleMode autoScaleMode;
}

public class tk2dCamera : MonoBehaviour
{
	public tk2dCameraResolutionOverride[] resolutionOverride = { new tk2dCameraResolutionOverride() };
}
