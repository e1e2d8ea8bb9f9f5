CREATE DATABASE IF NOT EXISTS om;
USE om;

CREATE TABLE IF NOT EXISTS tblUnderlyingScrip (
    sMktId VARCHAR(20),
    sToken VARCHAR(20),
    sInstrumentId VARCHAR(20),
    nSeq INT,
    sScripDetails VARCHAR(200),
    sScripDescription VARCHAR(200),
    PRIMARY KEY (sMktId, sToken, sInstrumentId, nSeq)
);

DROP PROCEDURE IF EXISTS stp_GetCombinedDepth;
DELIMITER //
CREATE PROCEDURE stp_GetCombinedDepth(pToken VARCHAR(20), pMktId VARCHAR(20), pInstrumentId VARCHAR(20))
BEGIN
    DECLARE nCount INT;
    SELECT COUNT(*) INTO nCount FROM tblUnderlyingScrip WHERE (sMktId, sToken, sInstrumentId) = (pMktId, pToken, pInstrumentId);
    IF nCount > 0 THEN
        SELECT sScripDetails, sScripDescription FROM tblUnderlyingScrip
            WHERE (sMktId, sToken, sInstrumentId) = (pMktId, pToken, pInstrumentId) ORDER BY nSeq LIMIT 1;
    END IF;
    IF nCount > 1 THEN
        SELECT sScripDetails AS sScripDetails1, sScripDescription AS sScripDescription1 FROM tblUnderlyingScrip
            WHERE (sMktId, sToken, sInstrumentId) = (pMktId, pToken, pInstrumentId) ORDER BY nSeq LIMIT 1, 1;
    END IF;
END //
DELIMITER ;
