using UnityEngine;

namespace FenleVo.SeltetraUnity {
    /// <summary>
    /// GizmoGridLines Class
    /// </summary>
    public class GizmoGridLines : BaseMonoBehaviour {
        #region SERIALIZED MEMBERS
        [SerializeField]
        private Color _colour;
        [SerializeField]
        private float _yOffSet;
        [SerializeField]
        private float _breadth;
        [SerializeField]
        private float _depth;
        [SerializeField]
        private int _collumCount;
        [SerializeField]
        private int _rowCount;
        #endregion
        #region PRIVATE MEMBERS
        private float _collumSpacing;
        private float _rowSpacing;
        #endregion
        #region UNITY PROTECTED OVERIDES
        protected override void _submReset() {
            _colour = Color.green;
            _yOffSet = 1f;
            _breadth = 100f;
            _depth = 100f;
            _collumCount = 10;
            _rowCount = 10;
            // Spacing is the cell size, e.g. a breadth of 100 over 10 columns gives lines 10 units
            // apart.
            _collumSpacing = _breadth / _collumCount;
            _rowSpacing = _depth / _rowCount;
        }
        /// <summary>
        /// Spacing is recomputed on every draw so that inspector edits to size or counts show at
        /// once. A count of zero gives an infinite spacing.
        /// </summary>
        protected override void _submOnDrawGizmos() {
            // The current gizmo colour is saved here and restored at the end so later gizmo
            // drawing keeps its own colour.
            Color col = Gizmos.color;
            Gizmos.color = _colour;
            // setup col row spacing
            _collumSpacing = _breadth / _collumCount;
            _rowSpacing = _depth / _rowCount;
            // iterate over collums
            // NOTE: we add one because we also need to draw the final "tick" i.e 11 lines if count is 10
            _drawLines(_collumSpacing, _collumCount, true);
            // iterate over rows
            // NOTE: we add one because we also need to draw the final "tick" i.e 11 lines if count is 10
            _drawLines(_rowSpacing, _rowCount, false);
            // return to default gizmo col
            Gizmos.color = col;
        }
        #endregion
        #region PRIVATE METHODS
        /// <summary>
        /// Draws count + 1 parallel lines starting at the object's position and stepping along +x
        /// for columns or +z for rows. The grid grows from that corner and is not centred on the
        /// object.
        /// </summary>
        private void _drawLines(float spacing, float count, bool isCol) {
            Vector3 startPos = Vector3.zero;
            Vector3 endPos = Vector3.zero;
            // Every line sits at the object's height plus the offset, so the grid floats above or
            // below the object.
            startPos.y = transform.position.y + _yOffSet;
            endPos.y = transform.position.y + _yOffSet;
            // Column lines run along z for the full depth, and row lines run along x for the full
            // breadth.
            if (isCol) {
                startPos.x = transform.position.x;
                startPos.z = transform.position.z;
                endPos.x = transform.position.x;
                endPos.z = transform.position.z + _depth;
            } else {
                startPos.x = transform.position.x;
                startPos.z = transform.position.z;
                endPos.x = transform.position.x + _breadth;
                endPos.z = transform.position.z;
            }
            // The inclusive bound draws the closing edge, e.g. 10 columns of spacing 10 give lines
            // at x offsets 0, 10, ..., 100.
            for (int curr = 0; curr <= count; curr++) {
                Gizmos.DrawLine(startPos, endPos);
                if (isCol) {
                    startPos.x += _collumSpacing;
                    endPos.x += _collumSpacing;
                } else {
                    startPos.z += _rowSpacing;
                    endPos.z += _rowSpacing;
                }
            }
        }
        #endregion
    }
}
