/*
 * A UIPanel that scrolls its content by moving its own local position and shifting clipOffset by
 * the opposite amount, so the content moves while the clip window stays fixed relative to the
 * parent. Drag applies each delta at once and also feeds a smoothed momentum vector. OnUpdate
 * replays that vector, decaying each frame, whenever the panel is not being dragged. Every move
 * goes through MovePanel, which can clamp clipOffset to bounds built lazily from the children on
 * the first real move. MovePanel raises OnPanelMoved after each move it applies.
 */
using System;
using NGUIExtensions;
using UnityEngine;

namespace NGUIExtensions
{
    public class UIPanelDraggable : UIPanel
    {
        private ScreenController screen;

        public bool FirstMoveDone
        {
            get;
            private set;
        }

        public bool Dragging
        {
            get;
            private set;
        }

        public event Action OnPanelMoved;

        private ScreenController Screen
        {
            get
            {
                // The ScreenController is looked up once among the parents and cached; while none
                // is found, each get repeats the search.
                if (screen == null)
                {
                    screen = gameObject.SlowlyGetFirstParentByType<ScreenController>(false);
                }
                return screen;
            }
        }

        /// <summary>
        /// Scales a per-call drag delta into a per-second momentum velocity, since ProcessMomentum
        /// multiplies by deltaTime. A drag delta of 5 targets a velocity of 50 units per second.
        /// </summary>
        private const float MomentumCoefficient = 10f;
        [SerializeField]
        private bool restrictDraggingWithinBounds = true;
        [SerializeField]
        private Vector2 draggingRestrictionBoundsPadding = new Vector2(30f, 30f);
        /// <summary>
        /// Allowed clipOffset range: x is the minimum x, y the maximum x, z the minimum y and w the
        /// maximum y. While it reads as zero, the next move with children present computes it
        /// again.
        /// </summary>
        private Vector4 boundsRectriction = Vector4.zero;
        private bool movementEnabled = true;
        public bool MovementEnabled
        {
            get
            {
                return movementEnabled;
            }
        }

        private bool momentumEnabled = true;
        public bool MomentumEnabled
        {
            get
            {
                return momentumEnabled;
            }
            set
            {
                momentumEnabled = value;
            }
        }

        private Vector2 momentumDelta = Vector2.zero;

        public Vector2 Shift
        {
            get
            {
                return transform.localPosition;
            }
            set
            {
                // The absolute target is turned into a delta and passed through MovePanel, so
                // clamping and MovementEnabled still apply and the resulting Shift can differ from
                // the value assigned.
                MovePanel(value.x - Shift.x, value.y - Shift.y);
            }
        }

        protected void MovePanel(float x, float y)
        {
            if (!MovementEnabled)
            {
                return;
            }
            // Near-zero moves return early, so they raise no event and leave FirstMoveDone
            // unchanged.
            if (x.Abs() < Mathf.Epsilon && y.Abs() < Mathf.Epsilon)
            {
                return;
            }
            if (transform.childCount > 0 && boundsRectriction.IsZero())
            {
                CalculateBounds();
            }
            var transformPosition = transform.localPosition;
            // Position gains (x, y) while clipOffset loses the same amount, so their sum stays
            // constant.
            transformPosition.Set(transformPosition.x + x, transformPosition.y + y, transformPosition.z);
            var transformClipOffset = clipOffset;
            transformClipOffset.Set(transformClipOffset.x - x, transformClipOffset.y - y);

            if (restrictDraggingWithinBounds)
            {
                // Each axis is clamped by moving both position and offset back by the same delta.
                // With bounds x of -200 and an offset that would become -230, delta is 30:
                // position drops by 30 and the offset ends at -200.
                if (transformClipOffset.x < boundsRectriction.x)
                {
                    var delta = boundsRectriction.x - transformClipOffset.x;
                    transformPosition.x -= delta;
                    transformClipOffset.x += delta;
                }
                else if (transformClipOffset.x > boundsRectriction.y)
                {
                    var delta = boundsRectriction.y - transformClipOffset.x;
                    transformPosition.x -= delta;
                    transformClipOffset.x += delta;
                }
                if (transformClipOffset.y < boundsRectriction.z)
                {
                    var delta = boundsRectriction.z - transformClipOffset.y;
                    transformPosition.y -= delta;
                    transformClipOffset.y += delta;
                }
                else if (transformClipOffset.y > boundsRectriction.w)
                {
                    var delta = boundsRectriction.w - transformClipOffset.y;
                    transformPosition.y -= delta;
                    transformClipOffset.y += delta;
                }
            }

            transform.localPosition = transformPosition;
            clipOffset = transformClipOffset;

            // The event fires even when clamping cancelled the whole move, and also for momentum
            // moves.
            if (OnPanelMoved != null)
            {
                OnPanelMoved();
            }
            FirstMoveDone = true;
        }

        public void Drag(Vector2 delta)
        {
            if (!MovementEnabled)
            {
                return;
            }

            // Deltas below 0.01 in length are ignored and leave Dragging unchanged. Dragging stays
            // true until StopDragging or ResetPosition, and momentum is not replayed while it is
            // set.
            if (Mathf.Abs(delta.magnitude) >= 0.01f)
            {
                Dragging = true;
                MovePanel(delta.x, delta.y);
                if (MomentumEnabled)
                {
                    // Momentum eases a quarter of the way toward ten times the delta. Starting
                    // from zero, two drags of (4, 0) give (10, 0) and then (17.5, 0).
                    momentumDelta = Vector2.Lerp(momentumDelta, delta * MomentumCoefficient, 0.25f);
                }
            }
        }

        /// <summary>
        /// momentumDelta is kept, so once this is called the panel coasts on the next OnUpdate.
        /// </summary>
        public void StopDragging()
        {
            Dragging = false;
        }

        public void ResetPosition()
        {
            // Moving by the current clipOffset brings the offset back to zero, subject to clamping
            // and MovementEnabled. Clearing momentum stops the panel from drifting afterward.
            MovePanel(clipOffset.x, clipOffset.y);
            momentumDelta.Set(0f, 0f);
            Dragging = false;
        }

        protected override void OnUpdate()
        {
            if (MovementEnabled && MomentumEnabled && !Dragging)
            {
                ProcessMomentum(Time.deltaTime);
            }
        }

        private void ProcessMomentum(float deltaTime)
        {
            // Decay runs once per frame, before the threshold check, so coasting time depends on
            // frame rate. A magnitude of 10 falls to 0.1 or below after 29 frames, and then the
            // panel stops moving.
            momentumDelta *= 0.85f;
            if (Mathf.Abs(momentumDelta.magnitude) > 0.1f)
            {
                MovePanel(momentumDelta.x * deltaTime, momentumDelta.y * deltaTime);
            }
        }

        /// <summary>
        /// Starts from zero, so the extent always includes the panel origin. It joins the
        /// rectangles of direct children only: widget size centred on the child's local position,
        /// and box collider size around its centre. It then shrinks the result by half the panel
        /// size plus padding. Children spanning x from -100 to 500 in a panel 400 wide with padding
        /// 30 give a range of 130 to 270.
        /// </summary>
        private void CalculateBounds()
        {
            boundsRectriction.Set(0f, 0f, 0f, 0f);
            foreach (Transform child in transform)
            {
                var childWidget = GetComponentWrapper.GetComponentUsingCache<UIWidget>(child);
                if (childWidget != null)
                {
                    var posCoord = child.localPosition.x - childWidget.width / 2f;
                    if (posCoord < boundsRectriction.x)
                    {
                        boundsRectriction.x = posCoord;
                    }
                    posCoord = child.localPosition.x + childWidget.width / 2f;
                    if (posCoord > boundsRectriction.y)
                    {
                        boundsRectriction.y = posCoord;
                    }
                    posCoord = child.localPosition.y - childWidget.height / 2f;
                    if (posCoord < boundsRectriction.z)
                    {
                        boundsRectriction.z = posCoord;
                    }
                    posCoord = child.localPosition.y + childWidget.height / 2f;
                    if (posCoord > boundsRectriction.w)
                    {
                        boundsRectriction.w = posCoord;
                    }
                }
                var childBoxCollider = GetComponentWrapper.GetComponentUsingCache<BoxCollider>(child);
                if (childBoxCollider != null)
                {
                    var posCoord = child.localPosition.x + childBoxCollider.center.x - childBoxCollider.size.x / 2f;
                    if (posCoord < boundsRectriction.x)
                    {
                        boundsRectriction.x = posCoord;
                    }
                    posCoord = child.localPosition.x + childBoxCollider.center.x + childBoxCollider.size.x / 2f;
                    if (posCoord > boundsRectriction.y)
                    {
                        boundsRectriction.y = posCoord;
                    }
                    posCoord = child.localPosition.y + childBoxCollider.center.y - childBoxCollider.size.y / 2f;
                    if (posCoord < boundsRectriction.z)
                    {
                        boundsRectriction.z = posCoord;
                    }
                    posCoord = child.localPosition.y + childBoxCollider.center.y + childBoxCollider.size.y / 2f;
                    if (posCoord > boundsRectriction.w)
                    {
                        boundsRectriction.w = posCoord;
                    }
                }
            }
            boundsRectriction.x += width / 2f + draggingRestrictionBoundsPadding.x;
            boundsRectriction.y -= width / 2f + draggingRestrictionBoundsPadding.x;
            boundsRectriction.z += height / 2f + draggingRestrictionBoundsPadding.y;
            boundsRectriction.w -= height / 2f + draggingRestrictionBoundsPadding.y;
        }
    }
}
