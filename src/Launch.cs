/*
 * Aims and launches the rigidbody by dragging the pointer. While the button is held, power is the
 * unsigned vertical distance of the pointer from screen centre and moveLR the signed horizontal
 * one. A LineRenderer previews the aim. On release, the velocity is built from these values, the
 * height of trHeightPoint and its z distance, all scaled by sensitive. power and moveLR are
 * static, so other code can read the last aim.
 */
using UnityEngine;
[System.Serializable]
public class Launch : MonoBehaviour
{
    public GameObject trHeightPoint;
    public float sensitive;
    public static float power;
    public static float moveUp = 0.5f;
    public static float moveLR;

    public int linePoints;
    public Material lineMat;

    public Launch()
    {
        sensitive = 0.08f;
        linePoints = 6;
    }

    public virtual void Start()
    {
        // Adds the preview LineRenderer with linePoints vertices, 1 unit wide tapering to 0.1,
        // drawn with lineMat.
        LineRenderer line = (LineRenderer) gameObject.AddComponent(typeof (LineRenderer));
        line.SetVertexCount(linePoints);
        line.sharedMaterial = line.material;
        line.SetWidth(1, 0.1f);
        line.sharedMaterial = lineMat;
    }

    public virtual void Update()
    {
        float mousePos;
        var vector = new Vector2(Input.mousePosition.x - Screen.width/2, Input.mousePosition.y - Screen.height/2);
        // vector is the pointer minus half the screen size, so dist is always the half-screen
        // diagonal, whatever the pointer does; at 800×480 that is the length of (400, 240), about
        // 466.5.
        var dist = Vector2.Distance(Input.mousePosition, vector);
        if (Input.GetMouseButton(0))
        {
            mousePos = Input.mousePosition.y;
            power = mousePos - Screen.height/2;
            moveLR = Input.mousePosition.x - Screen.width/2;
            if (power < 0)
                power *= -1;
            if (dist < 0)
                dist *= -1;
        }
        float currentDrag;
        currentDrag = rigidbody.drag;
        var heigh = trHeightPoint.transform.position;
        var pos = transform.position;
        var len1 = Vector3.Distance(new Vector3(0, 0, heigh.z), new Vector3(0, 0, pos.z));
        var line1 = (LineRenderer) GetComponent(typeof (LineRenderer));
        if (Input.GetMouseButtonUp(0))
        {
            // With sensitive 0.08 and moveLR 100 the sideways speed is 8; the upward part
            // subtracts the square of the height point's y, and the forward part adds dist to the
            // z gap len1.
            rigidbody.velocity = new Vector3(moveLR*sensitive, power*heigh.y*sensitive - heigh.y*heigh.y, (len1 + dist)*sensitive);
        }
        if (Input.GetMouseButton(0))
        {
            for (var i = 0; i < linePoints; i++)
            {
                // Each vertex i scales the same inputs by i and subtracts the rigidbody's drag,
                // giving an aim guide rather than a simulated path.
                var xx = (moveLR*i - currentDrag*i)*sensitive*0.25f;
                var yy = (power*i)*sensitive + heigh.y*i + (Physics.gravity.y*i*sensitive) - currentDrag*i + pos.y - 2;
                var zz = (dist/len1*i - currentDrag*i)*sensitive + pos.z;
                var waypos = new Vector3(xx, yy, zz);
                line1.SetPosition(i, waypos);
            }
        }
    }
}
