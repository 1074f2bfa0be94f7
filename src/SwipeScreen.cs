using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Swipe screen to scroll panels
/// </summary>
public class SwipeScreen : MonoBehaviour
{
    private Vector2 downpoint;
    private Vector2 uppoint;
    public bool goright;
    public bool goleft;
    bool godown = false;
    bool goup = false;

    private int distanceToTravel = 0;
    int currentLevel;       // start at 0

    public GameObject[] objectsMove;        // 5 cubes || 5 cards
    private Transform[] leftToRightPosition = new Transform[5];     // position info   

    private void Awake()
    {
        // each position
        leftToRightPosition[0] = GameObject.Find("LeftCollection").transform;     //LeftCollection
        leftToRightPosition[1] = GameObject.Find("Left").transform;
        leftToRightPosition[2] = GameObject.Find("Center").transform;
        leftToRightPosition[3] = GameObject.Find("Right").transform;      
        leftToRightPosition[4] = GameObject.Find("RightCollection").transform;        //RightCollection
    }

    // Start is called before the first frame update
    void Start()
    {
        currentLevel = 0;       // default

        for (int i = 0; i < objectsMove.Length; i++)
        {
            if (i < 2)      // btw left and collection
            {
                // Level 0 starts with item 0 in Center and item 1 in Right; every later item waits
                // stacked in RightCollection.
                objectsMove[i].transform.position = leftToRightPosition[i + 2].position;        // bring the chuck to leftToRightPosition[2], [3]
            }
            else    // btw right and collection
            {
                objectsMove[i].transform.position = leftToRightPosition[leftToRightPosition.Length - 1].position;
                // remaining chucks => move to leftToRightPosition[4]
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        // if no chuck info displayed
        // to move, check finger movement
        if (GameObject.FindGameObjectWithTag("DialogBox") == null)
        {
                checkToMove();
        } else
        {
            // to remove info
            downpoint = Vector2.zero;
            uppoint = Vector2.zero;
        }
    }

    private void FixedUpdate()
    {
        // Each flag is handled once and then cleared inside the move. If both flags are set, right
        // wins.
        if (goright)
        {
            goRight();
        }
        else if(goleft)
        {
            goLeft();
        }
    }

    /// <summary>
    /// Current card no.
    /// </summary>
    /// <returns></returns>
    public int getcurrentlevle()
    {
        return currentLevel;
    }

    /// <summary>
    /// Swipe left
    /// </summary>
    void goLeft()
    {
        // no more chuck to get
        if (currentLevel < objectsMove.Length - 1)
        {
            currentLevel++;
        } else
        {
            goleft = false;
            return;
        }

        // chuck adjustment accordingly
        int i = currentLevel - 2;
        int j = 0;
        while(i < currentLevel + 2)
        {
            // no card on this side
            if (i < 0)
            {
                // A missing item on the left still uses up a slot, because j keeps advancing while
                // i moves up from -1 to 0.
                i = -1;    
            }
            else
            {
                if (i > objectsMove.Length - 1)        // past the last card, none right.
                {
                    goleft = false;
                    return;
                }

                // stay within the last position
                if (j >= leftToRightPosition.Length - 1)
                {
                    j = leftToRightPosition.Length - 1;
                }

                // Every move is animated over 2 seconds, so a new swipe can start before the last
                // one finishes.
                iTween.MoveTo(objectsMove[i], leftToRightPosition[j].position, 2f);
            }

            i++;
            j++;    // lean left
        }

        goleft = false;
    }

    /// <summary>
    /// Swipe right
    /// </summary>
    void goRight()
    {
        if (currentLevel > 0)
        {
            currentLevel--;
        }
        else
        {
            goright = false;
            return;
        }

        // The window runs from currentLevel+2 down to currentLevel-1. For example, after moving
        // back to level 1, item 3 goes to RightCollection, 2 to Right, 1 to Center and 0 to Left.
        int i = currentLevel + 2;
        int j = leftToRightPosition.Length - 1;
        while (i > currentLevel - 2)
        {
            // no card on this side
            if (i < 0)
            {
               goright = false;
               return;
            }
            else
            {
                // over max
                if (i > objectsMove.Length - 1)
                {
                    // A missing item on the right still uses up a slot. After the decrement, i
                    // points at the last item.
                    i = objectsMove.Length;
                } else
                {
                    // stay within the first position
                    if (j <= 0)
                    {
                        j = 0;
                    }

                    iTween.MoveTo(objectsMove[i], leftToRightPosition[j].position, 2f);
                }  
            }

            i--;
            j--;    // lean right
        }

        goright = false;
    }

    /// <summary>
    /// To check swip to right/left
    /// </summary>
    void checkToMove()
    {
        foreach (Touch touch in Input.touches)
        {
            if (touch.phase == TouchPhase.Began)
            {
                // Only the start and end of each touch matter. Touches in between are not tracked.
                downpoint = touch.position;
            }

            if (touch.phase == TouchPhase.Ended)
            {
                uppoint = touch.position;
                getDirection();
            }
        }
    }

    /// <summary>
    /// What direction to swipe card
    /// </summary>
    void getDirection()
    {
        // The horizontal move must be more than 10 pixels either way, so taps and short drags are
        // ignored.
        if (downpoint.x - uppoint.x > 10 || downpoint.x - uppoint.x < -10)
        {
            // A zero downpoint means the touch began while a dialog was open, or has already been
            // used, so that swipe is dropped.
            if (downpoint != Vector2.zero)
            {
                // When the finger moves right to left, the next item is brought to the centre.
                if (downpoint.x > uppoint.x)
                {
                    goleft = true;
                }
                else             // left (uppoint)
                {
                    goright = true;
                }
            }
        } 

        // reset
        downpoint = Vector2.zero;
        uppoint = Vector2.zero;
    }
}
