/*
 * Leapfrogs a cave segment with its partner while dc.go is set: once this one falls below y =
 * -10.8 it jumps up 21.6, picks a random shape and shifts sideways relative to the partner's
 * shape. A second check keeps it no more than 10.8 above the partner, and ChangeImage shows only
 * the chosen shape.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class CavePieceCode : MonoBehaviour
{
    public int currentpiece;
    public GameObject[] pieces;
    public CavePieceCode othercavepiece;
    public ClimbingDuck dc;

    public virtual void Start()
    {
        ChangeImage();
    }

    public virtual void Update()
    {
        if (dc.go)
        {
            if (!(transform.position.y >= -10.8f))
            {
                var position = transform.position;
                position.y = transform.position.y + 21.6f;
                transform.position = position;
                // Random.Range with int arguments returns 0 to 19, so Floor changes nothing.
                currentpiece = (int) Mathf.Floor(UnityEngine.Random.Range(0, 20));
                ChangeImage();
                // A partner shape below 5 puts this piece 5 to its right, 5 to 14 puts it at the
                // partner's x, and 15 or more puts it 5 to the left.
                if (othercavepiece.currentpiece < 5)
                {
                    var piecePosition = transform.position;
                    piecePosition.x = othercavepiece.transform.position.x + 5;
                    transform.position = piecePosition;
                }
                else if (othercavepiece.currentpiece < 15)
                {
                    var piecePosition = transform.position;
                    piecePosition.x = othercavepiece.transform.position.x;
                    transform.position = piecePosition;
                }
                else
                {
                    var piecePosition = transform.position;
                    piecePosition.x = othercavepiece.transform.position.x - 5;
                    transform.position = piecePosition;
                }
            }

            if (!(transform.position.y <= othercavepiece.transform.position.y + 10.8f))
            {
                var cappedPosition = transform.position;
                cappedPosition.y = othercavepiece.transform.position.y + 10.8f;
                transform.position = cappedPosition;
            }
        }
    }

    public virtual void ChangeImage()
    {
        // If currentpiece is past the end of pieces, every shape is hidden.
        for (var i = 0; i < pieces.Length; i++)
            if (currentpiece == i)
                pieces[i].SetActive(true);
            else
                pieces[i].SetActive(false);
    }
}
