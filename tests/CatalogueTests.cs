/*
 * Checks that each part catalogue class orders itself when a List of it calls Sort: engines by
 * horsepower, radiators by cost, floats and wings by cost, and Emps and Props entries by their
 * number fields. Each list starts out of order, so a passing assertion shows that the comparison
 * sets the order, not the order of insertion.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

public class CatalogueTests
{
    [Fact]
    public void Catalogue_OrdersItself()
    {
        // The fourth constructor argument is the enginehorses value read below, so 510, 75 and 200
        // must come out as 75, 200, 510.
        List<Engines> engines = new List<Engines> {
            new Engines(3, "c", "V12", 510, 33, 527, 1.5f, 15000, "", 1.2f, 0),
            new Engines(0, "a", "rotary 7", 75, 8, 50, 1.0f, 0, "", 0.26f, 0),
            new Engines(1, "b", "rotary 7+7", 200, 24, 160, 1.0f, 5000, "", 0.44f, 1) };
        engines.Sort();
        Assert.Equal(new[] { 75, 200, 510 }, engines.Select(e => e.enginehorses));

        // The default comparer orders null before any instance, so the null in the middle moves to
        // the front and Skip(1) checks the two radiators behind it.
        List<Radiators> radiators = new List<Radiators> {
            new Radiators(4, "d", 0.1f, 500, 10000, 50, 0), null, new Radiators(0, "a", 1.0f, 500, 1000, 50, 0) };
        radiators.Sort();
        Assert.Null(radiators[0]);
        Assert.Equal(new[] { 1000, 10000 }, radiators.Skip(1).Select(r => r.radiatorcost));

        List<Floats> floats = new List<Floats> {
            new Floats(0, "a", "", 1200, 6000, 2.6f, 3), new Floats(1, "b", "", 2000, 2000, 1.0f, 3) };
        floats.Sort();
        Assert.Equal(new[] { 2000, 6000 }, floats.Select(f => f.floatcost));

        List<Wings> wings = new List<Wings> {
            new Wings(0, "a", "", 1200, 20000, 10.0f, 100, 3), new Wings(1, "b", "", 2400, 5000, 7.0f, 200, 3) };
        wings.Sort();
        Assert.Equal(new[] { 5000, 20000 }, wings.Select(w => w.wingcost));

        List<Emps> emps = new List<Emps> { new Emps(7, "b", "", 3), new Emps(3, "a", "", 3) };
        emps.Sort();
        Assert.Equal(new[] { 3, 7 }, emps.Select(e => e.empnumber));

        List<Props> props = new List<Props> { new Props(2, "b", "", 0), new Props(1, "a", "", 1) };
        props.Sort();
        Assert.Equal(new[] { 1, 2 }, props.Select(p => p.propnumber));
    }
}
