/*
 * Holds plain data records for entries in a parts catalogue, with one class per kind of part. Each
 * constructor copies its arguments one-to-one into public fields, so an entry is built in one call
 * and afterwards read or changed directly. Six classes implement IComparable so a List or array of
 * them can be sorted: radiators, floats and wings by cost, Emps and Props by their number, and
 * engines by their horses value. Each CompareTo returns 1 when compared with null, which places
 * null entries first in an ascending sort. Fuselages has no ordering, so sorting it with the
 * default comparer throws unless a separate comparer is supplied.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;

/// <summary>
/// Radiator entry; of its fields, only the cost field is used for sorting.
/// </summary>
public class Radiators : IComparable<Radiators>
{
    public int radiatornumber;
    public string radiatorname;
    public float radiatordrag;
    public int radiatorHP;
    public int radiatorcost;
    public int radiatorweight;
    public int radiatoruvamount;


    /// <summary>
    /// Arguments map to fields in declaration order, so two int parameters passed in the wrong
    /// order still compile without complaint.
    /// </summary>
    public Radiators(int newRadiatorNumber, string newRadiatorName, float newRadiatorDrag, int newRadiatorHP, int newRadiatorCost, int newRadiatorWeight, int newRadiatorUvAmount)
    {
        radiatornumber = newRadiatorNumber;
        radiatorname = newRadiatorName;
        radiatordrag = newRadiatorDrag;
        radiatorHP = newRadiatorHP;
        radiatorcost = newRadiatorCost;
        radiatorweight = newRadiatorWeight;
        radiatoruvamount = newRadiatorUvAmount;
    }

    /// <summary>
    /// Only the sign of the difference matters: costs 500 and 300 give 200, so the dearer radiator
    /// sorts after the cheaper one. Equal costs give 0, and List.Sort does not guarantee that such
    /// entries keep the order in which they were added.
    /// </summary>
    public int CompareTo(Radiators other)
    {
        if (other == null)
        {
            return 1;
        }
        return this.radiatorcost - other.radiatorcost;
    }
}

/// <summary>
/// Emps entries sort by empnumber, so sorted order follows the numbering rather than the name.
/// </summary>
public class Emps : IComparable<Emps>
{
    public int empnumber;
    public string empname;
    public string emppitch;
    public int emp_uv_number;

    public Emps(int newEmpNumber, string newEmpName, string newEmpPitch, int newEmp_uv_Number)
    {
        empnumber = newEmpNumber; 
        empname = newEmpName; 
        emppitch = newEmpPitch; 
        emp_uv_number = newEmp_uv_Number; 
    }

    public int CompareTo(Emps other)
    {
        if (other == null)
        {
            return 1;
        }
        // For numbers 3 and 7 this returns -4, which places entry 3 first.
        return this.empnumber - other.empnumber;
    }
}

/// <summary>
/// Same shape as Emps, with its own number deciding the sort order.
/// </summary>
public class Props : IComparable<Props>
{
    public int propnumber;
    public string propname;
    public string proppitch;
    public int prop_uv_number;

    public Props(int newPropNumber, string newPropName, string newPropPitch, int newProp_uv_Number)
    {
        propnumber = newPropNumber;
        propname = newPropName;
        proppitch = newPropPitch;
        prop_uv_number = newProp_uv_Number;
    }

    public int CompareTo(Props other)
    {
        if (other == null)
        {
            return 1;
        }
        return this.propnumber - other.propnumber;
    }
}

/// <summary>
/// Float entry; unlike Emps and Props, it sorts by cost rather than by number.
/// </summary>
public class Floats : IComparable<Floats>
{
    public int floatnumber;
    public string floatname;
    public string floatpitch;
    public int floatbuoyancy;
    public int floatcost;
    public float floatdrag;
    public int floatuvamount;

    public Floats(int newFloatNumber, string newFloatName, string newFloatPitch, int newFloatBuoyancy, 
        int newFloatCost, float newFloatDrag, int newFloatuvamount)
    {
        floatnumber = newFloatNumber;
        floatname = newFloatName;
        floatpitch = newFloatPitch;
        floatbuoyancy = newFloatBuoyancy;
        floatcost = newFloatCost;
        floatdrag = newFloatDrag;
        floatuvamount = newFloatuvamount;
    }

    public int CompareTo(Floats other)
    {
        if (other == null)
        {
            return 1;
        }
        // Costs of 120 and 120 return 0, so two equally priced floats compare as equal even when
        // their other fields differ.
        return this.floatcost - other.floatcost;
    }
}

/// <summary>
/// Wing entry; wingmaxload, wingweight and wingcost are separate values, and only cost takes part
/// in the ordering.
/// </summary>
public class Wings : IComparable<Wings>
{
    public int wingnumber;
    public string wingname;
    public string wingpitch;
    public int wingmaxload;
    public int wingcost;
    public float wingdrag;
    public int wingweight;
    public int winguvamount;

    public Wings(int newWingNumber, string newWingName, string newWingPitch, int newWingMaxload, int newWingCost, 
        float newWingDrag, int newWingWeight, int newWinguvamount)
    {
        wingnumber = newWingNumber;
        wingname = newWingName;
        wingpitch = newWingPitch;
        wingmaxload = newWingMaxload;
        wingcost = newWingCost;
        wingdrag = newWingDrag;
        wingweight = newWingWeight;
        winguvamount = newWinguvamount;
    }

    public int CompareTo(Wings other)
    {
        if (other == null)
        {
            return 1;
        }
        return wingcost - other.wingcost;
    }
}

/// <summary>
/// Engine entry; sorting is by enginehorses, so List.Sort puts the engine with the lowest value
/// first.
/// </summary>
public class Engines : IComparable<Engines>
{
    public int enginenumber;
    public string enginename;
    public string enginetype;
    public int enginehorses;
    public int engineliters;
    public int engineweight;
    public float frontsurface;
    public int enginecost;
    public string enginepitch;
    public float enginelength;
    public int engineuvamount;

    public Engines(int newEngineNumber, string newEngineName, string newEngineType, int newEngineHorses, int newEngineLiters, 
        int newEngineWeight, float newFrontSurface, int newEngineCost, string newEnginePitch, float newEngineLength,
        int newEngineUvAmount)
    {
        enginenumber = newEngineNumber;
        enginename = newEngineName;
        enginetype = newEngineType;
        enginehorses = newEngineHorses;
        engineliters = newEngineLiters;
        engineweight = newEngineWeight;
        frontsurface = newFrontSurface;
        enginecost = newEngineCost;
        enginepitch = newEnginePitch;
        enginelength = newEngineLength;
        engineuvamount = newEngineUvAmount;
    }

    public int CompareTo(Engines other)
    {
        if (other == null)
        {
            return 1;
        }
        // Horses of 1200 against 900 give 300, so the 1200 engine sorts after the 900 one.
        return enginehorses - other.enginehorses;
    }
}

/// <summary>
/// One fuselage entry in the parts catalogue; it also carries where the empennage and the
/// engines sit on it.
/// </summary>
public class Fuselages
{
    public int fuselagenumber;
    public string fuselagename;
    public float fuselagedrag;
    public float fuselagelength;
    public int fuselageweight;
    public int fuselagemaxload;
    public int fuselagecost;
    public string fuselagepitch;
    public float empennageheight;
    public int fuselageuvamount;
    /// <summary>
    /// Kept separate from the engine1 and engine2 fields, and nothing in this class ties its value
    /// to which of those mounts is filled.
    /// </summary>
    public int enginenumber;
    public float engine1y;
    public float engine1x;
    public int engine1angle;
    public float engine2y;
    public float engine2x;
    public int engine2angle;

    /// <summary>
    /// Engine parameters arrive in y, x, angle order for each mount. All seventeen parameters are
    /// positional, so swapping two same-typed values at a call site still compiles.
    /// </summary>
    public Fuselages(int newFuselageNumber, string newFuselageName, float newFuselageDrag, float newFuselageLength,
        int newFuselageWeight, int newFuselageMaxload, int newFuselageCost, string newFuselagePitch, float newEmpennageHeight,
        int newFuselageUvAmount, int newEngineNumber, float newEngine1y, float newEngine1x, int newEngine1angle,
        float newEngine2y, float newEngine2x, int newEngine2angle)
    {
        fuselagenumber = newFuselageNumber;
        fuselagename = newFuselageName;
        fuselagedrag = newFuselageDrag;
        fuselagelength = newFuselageLength;
        fuselageweight = newFuselageWeight;
        fuselagemaxload = newFuselageMaxload;
        fuselagecost = newFuselageCost;
        fuselagepitch = newFuselagePitch;
        empennageheight = newEmpennageHeight;
        fuselageuvamount = newFuselageUvAmount;
        enginenumber = newEngineNumber;
        engine1y = newEngine1y;
        engine1x = newEngine1x;
        engine1angle = newEngine1angle;
        engine2y = newEngine2y;
        engine2x = newEngine2x;
        engine2angle = newEngine2angle;
    }
}
