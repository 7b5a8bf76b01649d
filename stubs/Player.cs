// Stand-in for the controller types that the settings of src/Player/ name and that are not in the
// project; nothing calls their members, so they are empty.
namespace Player
{
    public class ProjectileBase
    {
    }

    public class Exploder
    {
    }

    public class CoverProps
    {
    }

    public class LocomotionProps
    {
    }

    public class LookAtIKProps
    {
    }

    public class ThirdPersonCameraParams
    {
    }

    public class FireProps
    {
    }
}
