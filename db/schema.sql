CREATE TABLE BankRequest (sMerTxn text PRIMARY KEY, sBankId text);

-- The page passes "", mer_txn, "".
CREATE FUNCTION stp_GetBankRequestDetails(text, text, text) RETURNS TABLE ("sBankId" text)
    AS 'SELECT sBankId FROM BankRequest WHERE sMerTxn = $2' LANGUAGE sql;
