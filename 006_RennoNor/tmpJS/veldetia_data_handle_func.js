function (srcName, destName) {
    // Copies every document of one collection into another and returns how many were copied.
    var count = 0;
    db.getCollection(srcName).find().forEach(function (doc) {
        db.getCollection(destName).save(doc);
        count++;
    });
    return count;
}
