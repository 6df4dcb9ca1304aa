/*
 * Holds one Revit element's placement data (id, insertion point, host and, optionally, facing and
 * hand directions and rotation) as plain settable values with no validation or Revit calls.
 */
using Autodesk.Revit.DB;
namespace FenviRex.Revit.Extentions.Forms
{
    public class SelectedElementsInfo
    {
        private ElementId _id;
        private XYZ _insertionPoint;
        private Element _host;
        private XYZ _facingOrientation;
        private XYZ _handOrientation;
        /// <summary>
        /// Rotation is stored exactly as given; no unit or range is enforced here.
        /// </summary>
        private double _rotation;

        public XYZ HandOrientation
        {
            get
            {
                return _handOrientation;
            }
            set
            {
                _handOrientation = value;
            }
        }
        public XYZ FacingOrientation
        {
            get
            {
                return _facingOrientation;
            }
            set
            {
                _facingOrientation = value;
            }
        }
        public double Rotation
        {
            get
            {
                return _rotation;
            }
            set
            {
                _rotation = value;
            }
        }

        public Element Host { 
            get
            {
                return _host;
            } 
            set
            {
                _host = value;
            } 
        }

        /// <summary>
        /// Leaves facing and hand orientation null and rotation at zero, so callers using this form
        /// must not treat those as real values.
        /// </summary>
        public SelectedElementsInfo(ElementId id, XYZ insertionPoint, Element host)
        {
            _id = id;
            _insertionPoint = insertionPoint;
            _host = host;
        }
        /// <summary>
        /// Facing comes before rotation and hand orientation comes last, which differs from the
        /// property order, so positional callers must follow this order.
        /// </summary>
        public SelectedElementsInfo(ElementId id, XYZ insertionPoint, Element host, XYZ facing, double rotation, XYZ handOrientation)
        {
            _id = id;
            _insertionPoint = insertionPoint;
            _host = host;
            _facingOrientation = facing;
            _rotation = rotation;
            _handOrientation = handOrientation;
        }
        public XYZ InsertionPoint
        {
            get
            {
                return _insertionPoint;
            }
            set
            {
                _insertionPoint = value;
            }
        }
        public ElementId Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

    }
}
