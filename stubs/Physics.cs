// Stand-in for Unity's physics and camera: gravity, rigid bodies moved every frame (no collisions),
// Physics.Raycast against collider boxes, and the orthographic camera's mapping between screen
// pixels (origin bottom-left) and the world. Unity is not rebuilt: only the members that the game calls.
namespace UnityEngine
{
    public static class Physics
    {
        // A force is applied over one fixed step of this length, on a mass of 1.
        public const float FIXED_STEP = 0.02f;
        const float GRAVITY_2D = -9.81f;

        public static Vector3 gravity = new Vector3(0f, -9.81f, 0f);

        // The nearest active collider box that the ray enters within p_maxDistance.
        public static bool Raycast(Ray p_ray, out RaycastHit p_hit, float p_maxDistance)
        {
            p_hit = new RaycastHit();
            float nearest = p_maxDistance;
            foreach (Collider collider in Object.FindObjectsOfType<Collider>())
            {
                Bounds bounds = collider.bounds;
                // Unity does not hit a collider that contains the ray's origin. Here enter starts
                // at zero, so such a box is hit at distance zero.
                float enter = 0f;
                float exit = p_maxDistance;
                for (int axis = 0; axis < 3 && enter <= exit; axis++)
                {
                    float origin = p_ray.origin[axis];
                    float direction = p_ray.direction[axis];
                    float min = bounds.center[axis] - bounds.size[axis] / 2f;
                    float max = bounds.center[axis] + bounds.size[axis] / 2f;
                    if (direction == 0f)
                    {
                        exit = origin < min || origin > max ? -1f : exit;
                        continue;
                    }
                    float first = (min - origin) / direction;
                    float second = (max - origin) / direction;
                    enter = Mathf.Max(enter, Mathf.Min(first, second));
                    exit = Mathf.Min(exit, Mathf.Max(first, second));
                }
                if (enter <= exit && enter <= nearest && collider.gameObject.activeInHierarchy)
                {
                    nearest = enter;
                    p_hit.collider = collider;
                    p_hit.point = p_ray.origin + p_ray.direction * enter;
                }
            }
            return p_hit.collider != null;
        }

        internal static void Step(float p_deltaTime)
        {
            foreach (Rigidbody body in Object.FindObjectsOfType<Rigidbody>())
            {
                if (body.gameObject.activeInHierarchy)
                {
                    if (body.useGravity)
                    {
                        body.velocity += gravity * p_deltaTime;
                    }
                    body.transform.position += body.velocity * p_deltaTime;
                }
            }
            foreach (Rigidbody2D body in Object.FindObjectsOfType<Rigidbody2D>())
            {
                // Unity still moves a kinematic Rigidbody2D by its velocity, but here it stays
                // put.
                if (body.gameObject.activeInHierarchy && !body.isKinematic)
                {
                    body.velocity = new Vector2(body.velocity.x, body.velocity.y + GRAVITY_2D * body.gravityScale * p_deltaTime);
                    body.transform.position += new Vector3(body.velocity.x, body.velocity.y) * p_deltaTime;
                    body.transform.localEulerAngles += new Vector3(0f, 0f, body.m_angularVelocity * p_deltaTime);
                }
            }
        }
    }

    public class Rigidbody : Component
    {
        public bool useGravity = true;
        public Vector3 velocity;

        public void AddForce(Vector3 p_force)
        {
            velocity += p_force * Physics.FIXED_STEP;
        }
    }

    public class Rigidbody2D : Component
    {
        internal float m_angularVelocity;

        public float gravityScale = 1f;
        public bool isKinematic;
        public Vector2 velocity;

        public void AddForce(Vector2 p_force)
        {
            velocity = new Vector2(velocity.x + p_force.x * Physics.FIXED_STEP, velocity.y + p_force.y * Physics.FIXED_STEP);
        }

        // Degrees a second gained, on an inertia of 1.
        public void AddTorque(float p_torque)
        {
            m_angularVelocity += p_torque * Physics.FIXED_STEP;
        }
    }

    // A box of this size around its transform's position.
    public class Collider : Component
    {
        public Vector3 size = new Vector3(1f, 1f, 1f);

        public Bounds bounds
        {
            // Unlike Unity's collider bounds, this box ignores the transform's scale.
            get { return new Bounds(transform.position, size); }
        }
    }

    public class BoxCollider2D : Behaviour
    {
    }

    public struct Bounds
    {
        public Vector3 center;
        public Vector3 size;

        public Bounds(Vector3 p_center, Vector3 p_size)
        {
            center = p_center;
            size = p_size;
        }
    }

    public struct Ray
    {
        public Vector3 origin;
        public Vector3 direction;

        public Ray(Vector3 p_origin, Vector3 p_direction)
        {
            origin = p_origin;
            direction = p_direction;
        }
    }

    public struct RaycastHit
    {
        public Collider collider;
        public Vector3 point;
    }

    // An orthographic camera looking along +z; the first camera in the scene is the main one.
    public class Camera : Behaviour
    {
        public float orthographicSize = 5f;

        public static Camera main
        {
            // Unity returns the first enabled camera tagged MainCamera, but this stub takes the
            // first Camera component, whatever its tag.
            get { return Object.FindObjectOfType<Camera>(); }
        }

        public Vector3 ScreenToWorldPoint(Vector3 p_screen)
        {
            float height = orthographicSize * 2f;
            Vector3 position = transform.position;
            return new Vector3(position.x + (p_screen.x / Screen.width - 0.5f) * height * Screen.width / Screen.height,
                position.y + (p_screen.y / Screen.height - 0.5f) * height, position.z + p_screen.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 p_world)
        {
            float height = orthographicSize * 2f;
            Vector3 position = transform.position;
            return new Vector3(((p_world.x - position.x) / (height * Screen.width / Screen.height) + 0.5f) * Screen.width,
                ((p_world.y - position.y) / height + 0.5f) * Screen.height, p_world.z - position.z);
        }

        public Ray ScreenPointToRay(Vector3 p_screen)
        {
            // Unity starts this ray on the near clip plane and sends it along the camera's forward
            // direction. Here it starts on the camera's own z plane and points along +z, whatever
            // the rotation.
            return new Ray(ScreenToWorldPoint(new Vector3(p_screen.x, p_screen.y, 0f)), new Vector3(0f, 0f, 1f));
        }
    }
}
