using UnityEngine;

public class SpriteResizeTest : MonoBehaviour
{
    public UISprite myself;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Only the width changes, to a fixed 100. The height is left as it is.
    /// </summary>
    public void sizeChange()
    {
        this.myself.width = 100;
    }
}
