/*
 * Floats a capsule rigidbody in a box-shaped sea, pushing it up in proportion to how deep it
 * overlaps the box.
 */
using UnityEngine;

public class Buoyant : MonoBehaviour
{
    public float airDrag = 0.5f;
    public float fluidDrag = 5f;
    public BoxCollider sea;
    public float density;
    private Rigidbody _rb;
    private CapsuleCollider _collider;

    protected void Start() {
        _rb = GetComponent<Rigidbody>();
        _collider = GetComponent<CapsuleCollider>();
    }

    private void Update() {
        Physics.ComputePenetration(
            sea, sea.transform.position, sea.transform.rotation,
            _collider, transform.position, transform.rotation,
            out var _, out var dist
        );

        // Gravity points down, so negating it gives an upward push that grows with overlap depth
        // and density.
        var force = -density * dist * Physics.gravity;

        var height = transform.lossyScale[_collider.direction] * _collider.height;
        // Lerp clamps its fraction, so drag tops out at fluidDrag once the overlap reaches the
        // capsule's scaled length.
        _rb.drag = Mathf.Lerp(airDrag, fluidDrag, dist / height);
        _rb.AddForce(force * Time.deltaTime);
    }
}
