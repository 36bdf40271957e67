// The 2D scenes' drag: the same as Drag.
public class NewDragForNewScenes : Drag
{
}
